/*
 * Records a rating, with an optional comment, from the current user on an article and reports
 * success.
 */
using System;
using MediatR;
using Renlaza.ASS.Interfaces;
using Renlaza.Common.Security;
using System.Runtime.Serialization;

namespace Renlaza.Application.Services.Article
{
    public static class AddRateCommand
    {
        public class Handler : IRequestHandler<Request, Response>
        {
            public Response Handle(Request message)
            {
                var response = new Response() { Result = false };
                var service = ASMS.Business.Factory.Resolve<Renlaza.ASS.Interfaces.IArticle>();
                // Created uses local server time from DateTime.Now. The request's Id becomes
                // ArticleId and its Rate becomes the rating value.
                var rating = new ASS.Entities.RatingInfo
                {
                    ArticleId = message.Id,
                    Comment = message.Comment,
                    Created = DateTime.Now,
                    UserId = RenlazaPrincipal.Current.RenlazaIdentity.Id,
                    Value = message.Rate
                };
                service.AddRating(rating);
                // Result is set only after AddRating returns; a failure there propagates as an
                // exception instead of a false result.
                response.Result = true;
                return response;
            }
        }

        [DataContract]
        public class Request : Entities.RatingInfo, IRequest<Response>
        {
        }

        [DataContract]
        public class Response
        {
            [DataMember(Name = "result")]
            public bool Result { get; set; }
        }
    }
}

/*
 * Marks an article as a favorite of the current user, taking the user id from
 * RenlazaPrincipal.Current. The handler checks first and adds the favorite only when the article
 * is not already one.
 */
using Renlaza.ASS.Interfaces;
using Renlaza.Common.Security;
using Renlaza.Common.Util;
using MediatR;
using System.Runtime.Serialization;

namespace Renlaza.Application.Services.Article
{
    public static class AddFavoriteCommand
    {
        public class Handler : IRequestHandler<Request, Response>
        {
            public Response Handle(Request message)
            {
                var response = new Response() { Result = false };
                var service = ASMS.Business.Factory.Resolve<Renlaza.ASS.Interfaces.IArticle>();

                // Result is true on both branches, so repeating the request for an existing
                // favorite succeeds without adding it a second time.
                if (!service.IsFavorite(message.Id, RenlazaPrincipal.Current.RenlazaIdentity.Id))
                {
                    service.AddFavorite(RenlazaPrincipal.Current.RenlazaIdentity.Id, message.Id);
                    response.Result = true;
                }
                else
                {
                    response.Result = true;
                }

                return response;
            }

        }

        [DataContract]
        public class Request : IRequest<Response>
        {
            [DataMember(Name = "id")]
            [Required]
            public int Id { get; set; }

        }

        [DataContract]
        public class Response
        {
            [DataMember(Name = "result")]
            public bool Result { get; set; }
        }
    }
}

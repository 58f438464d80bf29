/*
 * Deletes an article by id through the article service and reports success.
 */
using System.Runtime.Serialization;

using MediatR;
using Renlaza.Common.Util;


using Renlaza.ASMS.Business;
using Renlaza.ASS.Interfaces;
using Renlaza.Application.Services.Utils;
using static Renlaza.Application.Services.Utils.Generic;

namespace Renlaza.Application.Services.Article
{
    public static class DeleteCommand
    {
        public class Handler : IRequestHandler<Request, Response>
        {
            public Response Handle(Request message)
            {
                var response = new Response { Result = false };
                var service = Factory.Resolve<IArticle>();                                           

                // Result turns true only if Delete returns. Any exception from the service
                // propagates to the caller instead of producing a false result.
                service.Delete(message.Id);

                response.Result = true;

                return response;
            }
        }

        [DataContract]
        public class Request : IRequest<Response>
        {
            /// <summary>
            /// This is the only input. The handler passes it straight to the service without
            /// checking that the article exists.
            /// </summary>
            [DataMember]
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

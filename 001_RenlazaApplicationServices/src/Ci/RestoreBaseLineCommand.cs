/*
 * Restores a baseline by id. The handler passes the id to the baseline service's Restore and
 * reports success.
 */
using Renlaza.ASMS.Business;
using Renlaza.CMDB.Interfaces;
using MediatR;
using System.Runtime.Serialization;
using Renlaza.Common.Util;

namespace Renlaza.Application.Services.Ci
{
    public static class RestoreBaseLineCommand
    {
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

        public class Handler : IRequestHandler<Request, Response>
        {
            public Response Handle(Request message)
            {
                var response = new Response { Result = false };
                var baseLineService = Factory.Resolve<IBaseLine>();

                baseLineService.Restore(message.Id);
                // True means only that Restore returned. Failures surface as exceptions from
                // Restore, since this handler has no false path of its own.
                response.Result = true;

                return response;
            }
        }
    }
}

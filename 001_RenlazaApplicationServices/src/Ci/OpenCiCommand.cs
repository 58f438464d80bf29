/*
 * Reopens a configuration item by id. The handler passes the id straight to the CI service's
 * ReOpen, without loading the item first.
 */
using Renlaza.ASMS.Business;
using Renlaza.CMDB.Interfaces;
using MediatR;
using System.Runtime.Serialization;
using Renlaza.Common.Util;

namespace Renlaza.Application.Services.Ci
{
    public static class OpenCiCommand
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
                var ciService = Factory.Resolve<ICI>();

                ciService.ReOpen(message.Id);
                // Set to true as soon as ReOpen returns. Any failure shows up only as an exception
                // propagating from ReOpen, never as a false result.
                response.Result = true;               

                return response;
            }
        }
    }
}

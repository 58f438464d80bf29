/*
 * Changes which responsible is assigned to a configuration item. The handler loads the CI by id,
 * replaces its ResponsibleId with the requested one, and saves it through the CI service.
 */
using Renlaza.ASMS.Business;
using Renlaza.CMDB.Entities;
using Renlaza.CMDB.Interfaces;
using MediatR;
using System.Runtime.Serialization;
using Renlaza.Common.Util;

namespace Renlaza.Application.Services.Ci
{
    public static class ReAsignResponsibleCommand
    {
        [DataContract]
        public class Request : IRequest<Response>
        {
            [DataMember(Name = "id")]
            [Required]
            public int Id { get; set; }
            [DataMember(Name = "responsibleId")]
            [Required]
            public int ResponsibleId { get; set; }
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
                CIInfo ciInfo = null;

                ciInfo = ciService.GetObject(message.Id);

                // A missing CI is not an error: the handler returns Result false and calls Update
                // only for a CI that was found.
                if (ciInfo != null)
                {
                    // The id is stored as given; nothing here checks that ResponsibleId refers to
                    // an existing responsible.
                    ciInfo.ResponsibleId = message.ResponsibleId;
                    ciService.Update(ciInfo);
                    response.Result = true;
                }

                return response;
            }
        }
    }
}

/*
 * Lists license descriptions for an application code, narrowing each module flag by the current
 * user's permissions. The handler asks the licenses service for LicenseDescription records of the
 * given AppCode. It then builds one application-level LicenseDescription per record. In it, a flag
 * is true only when the license includes the module and PermissionValidator.HasPermition grants
 * the matching permission name.
 */
using Renlaza.ASDK.Interfaces;
using Renlaza.ASMS.Entities;
using Renlaza.ASMS.Interfaces;
using Renlaza.Common.Entities;
using MediatR;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using static Renlaza.Application.Services.Licenses.GetLicenseCommand;

namespace Renlaza.Application.Services.Licenses
{
    public static class GetLicenseCommand
    {
        [DataContract]
        public class Request
            : IRequest<Response>
        {
            [DataMember]
            [Common.Util.RequiredAttribute]
            public ApplicationCode AppCode { get; set; }
        }

        public class Response
            : ListDataInfo<Renlaza.Application.Services.Entities.LicenseDescription>
        { }

        public class Handler
            : IRequestHandler<Request, Response>
        {
            public Response Handle(Request message)
            {
                Response response = new Response();

                List<LicenseDescription> data = null;



                data = Renlaza.ASMS.Business.Factory.Resolve<ILicenses>().ListInfo(message.AppCode);

                // Because && short-circuits, HasPermition is only called when the license flag is
                // true. For example, a license with HasChanges false gives HasChanges false
                // without checking the Changes permission. The source field for releases is
                // HasRelease.
                response.Data = data.Select(x => new Renlaza.Application.Services.Entities.LicenseDescription()
                {
                    HasIncidents = x.HasIncidents && Renlaza.Application.Services.Utils.PermissionValidator.HasPermition("Incidents"),
                    HasChanges = x.HasChanges && Renlaza.Application.Services.Utils.PermissionValidator.HasPermition("Changes"),
                    HasProblems = x.HasProblems && Renlaza.Application.Services.Utils.PermissionValidator.HasPermition("Problems"),
                    HasServiceCalls = x.HasServiceCalls && Renlaza.Application.Services.Utils.PermissionValidator.HasPermition("ServiceCalls"),
					HasReleases = x.HasRelease && Renlaza.Application.Services.Utils.PermissionValidator.HasPermition("Releases")
                }).ToList();

                // Equals Data.Count, because the projection keeps one entry per record.
                response.Count = data.Count;


                return response;
            }
        }
    }
}

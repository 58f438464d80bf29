/*
 * Returns the signed-in principal's permissions as Id/Name pairs sorted by Id, with Count set to
 * the number of permissions. Construct copies each PermissionAppInfo into a GenericInfoList in
 * input order, and the handler then sorts that copy. The request has no fields.
 */
using Renlaza.Application.Services.Entities;
using Renlaza.Common;
using Renlaza.Common.Entities;
using Renlaza.Common.Security;
using System.Collections.Generic;
using System.Linq;
using System.Web.Security;
using System.Runtime.Serialization;

namespace Renlaza.Application.Services.Authentication
{
    public class GetPermissionsCommand
    {
        /// <summary>
        /// An empty input gives an empty list, since one entry is added per permission.
        /// </summary>
        internal static List<GenericInfoList> Construct(List<Common.Entities.PermissionAppInfo> list)
        {
            List<GenericInfoList> result = new List<GenericInfoList>();
            foreach (var item in list)
            {
                result.Add(new GenericInfoList
                {
                    Id = item.Id,
                    Name = item.Name
                });
            }

            return result;
        }

        public class Handler : MediatR.IRequestHandler<Request, Response>
        {
            public Response Handle(Request message)
            {
                var result = new Response();

                List<PermissionAppInfo> list = null;
                // Needs a signed-in principal, since the list comes from RenlazaPrincipal.Current.
                list = RenlazaPrincipal.Current.Permissions;

                result.Data = GetPermissionsCommand.Construct(list).OrderBy(x => x.Id).ToList();
                // Count matches the length of Data because Construct adds exactly one entry per
                // permission.
                result.Count = list.Count;
                return result;
            }
        }

        [DataContract]
        public class Request : MediatR.IRequest<GetPermissionsCommand.Response>
        {

        }

        [DataContract]
        public class Response : ListDataInfo<GenericInfoList>
        {

        }
    }
}

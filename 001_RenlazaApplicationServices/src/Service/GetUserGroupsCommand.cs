/*
 * Lists the user groups attached to a service, with their id, name and active flag. The handler
 * calls the group service's ListGroupbyService with the service Id, null and false. It maps each
 * GroupInfo into the nested GroupData contract and sets Count from the mapped list.
 */
using Renlaza.ASMS.Entities;
using Renlaza.ASMS.Interfaces;
using Renlaza.Common.Entities;
using MediatR;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using static Renlaza.Application.Services.Service.GetUserGroupsCommand;

namespace Renlaza.Application.Services.Service
{
    public static class GetUserGroupsCommand
    {
        [DataContract]
        public class Request
            : IRequest<Response>
        {
            [DataMember]
            [Common.Util.RequiredAttribute]
            public int Id { get; set; }
        }

        public class Response
            : ListDataInfo<GroupData>
        { }

        public class Handler
            : IRequestHandler<Request, Response>
        {
            public Response Handle(Request message)
            {
                Response response = new Response();
                IGroup _GroupServices = ASMS.Business.Factory.Resolve<ASMS.Interfaces.IGroup>();

                List<GroupInfo> data = null;
                data = _GroupServices.ListGroupbyService(message.Id, null, false);


                response.Data = data.Select(x => new GroupData()
                {
                    Id = x.Id,
                    Name = x.Name,
                    Active = x.Active
                })
                .ToList();

                // Equals the number of groups returned, because the projection keeps each one.
                response.Count = response.Data.Count;

                return response;
            }
        }

        /// <summary>
        /// Contract with the lower-case names sent to clients. Active is an int copied as is from
        /// GroupInfo.
        /// </summary>
        [DataContract]
        public class GroupData
        {
            [DataMember(Name = "active")]
            public int Active { get; set; }
            /// <summary>
            /// Id de la propiedad
            /// </summary>
            [DataMember(Name = "id")]
            public int Id { get; set; }
            /// <summary>
            /// Nombre de la propiedad
            /// </summary>
            [DataMember(Name = "name")]
            public string Name { get; set; }
        }
    }
}

/*
 * Lists the specialists that belong to one group within a project. The handler asks the user
 * service for them by GroupId and Id, copies each into the nested UserInfo contract, and returns
 * the list together with its count.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Renlaza.ASMS.Business;
using Renlaza.ASMS.Entities;
using Renlaza.ASMS.Interfaces;
using Renlaza.Common.Entities;
using Renlaza.Common.Util;
using MediatR;

namespace Renlaza.Application.Services.Project
{
    public static class GetUsersByGroupCommand
    {
        public class Handler : IRequestHandler<Request, Response>
        {
            public Response Handle(Request message)
            {
                var response = new Response();
                // Although the variable is named groupService, the resolved service is IUser, the
                // same one used for the project specialist search.
                var groupService = Factory.Resolve<IUser>();

                List<Renlaza.ASMS.Entities.UserInfo> data = null;
                data = groupService.ListSpecialistbyGroup(message.GroupId, message.Id);

                // UserInfo here is the nested contract type below, not the ASMS entity, which is
                // why the source list above is declared with its full namespace.
                response.Data = (from x in data select new UserInfo { Id = x.Id, Name = x.Name, UserName = x.UserName, Active = x.Active }).ToList();

                response.Count = data.Count;
                return response;
            }
        }

        [DataContract]
        public class Request : IRequest<Response>
        {
            [DataMember]
            [Required]
            public int GroupId { get; set; }

            [DataMember]
            [Required]
            public int Id { get; set; }
        }

        public class Response : ListDataInfo<UserInfo>
        {
        }

        /// <summary>
        /// Only these four fields of the entity reach the client, under the camel-case names given
        /// in each DataMember.
        /// </summary>
        [DataContract]
        public class UserInfo
        {
            [DataMember(Name = "id")]
            public int Id { get; set; }

            [DataMember(Name = "name")]
            public string Name { get; set; }

            [DataMember(Name = "userName")]
            public string UserName { get; set; }

            /// <summary>
            /// Active is nullable here, unlike the int Active in the group contract.
            /// </summary>
            [DataMember(Name = "active")]
            public int? Active { get; set; }
        }
    }
}

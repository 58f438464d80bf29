/*
 * Returns the groups tied to a service and a profile. The handler resolves the group business
 * object from the factory and asks it for groups matching the request's Id and ProfileId. It
 * projects each result into a GroupData that carries only the active flag, id and name. Response
 * gets its list plumbing from ListDataInfo, so the handler fills Data first and then sets Count
 * from it.
 */
using Renlaza.Application.Services.Setting;
using Renlaza.Common.Entities;
using Renlaza.Common.Util;
using MediatR;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Renlaza.Application.Services.Service
{
    /// <summary>
    /// Commando para Obtener datos de la lista de Grupos Asignados a un Acuerdo de Servicio
    /// </summary>
    public static class GetGroupsByProfileCommand
    {
        /// <summary>
        /// Handler del Command
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            public Response Handle(Request message)
            {
                var response = new Response();
                var groupBusiness = ASMS.Business.Factory.Resolve<ASMS.Interfaces.IGroup>();
                List<ASMS.Entities.GroupInfo> groupList = null;
                
                // Both request ids go straight to the business call with no range check, and the
                // Select below needs a non-null list back from it.
                groupList = groupBusiness.ListGroupbyServiceProfile(message.Id, message.ProfileId);

                response.Data = groupList.Select(x => new GroupData()
                {
                    Active = x.Active,
                    Id = x.Id,
                    Name = x.Name
                }).ToList();

                // Count is read from the mapped list, so it equals the number of groups returned;
                // three GroupInfo rows give Count 3.
                response.Count = response.Data.Count;

                return response;
            }
        }

        /// <summary>
        /// Request que contiene los parámetros necesarios para la consulta
        /// </summary>
        [DataContract]
        public class Request : IRequest<Response>
        {
            [DataMember]
            [Required]
            public int Id { get; set; }

            [DataMember]
            [Required]
            public int ProfileId { get; set; }
        }

        public class Response : ListDataInfo<GroupData>
        {

        }

        /// <summary>
        /// DataContract de un Grupo
        /// </summary>
        [DataContract]
        public class GroupData
        {
            [DataMember(Name = "active")]
            public int Active { get; set; }

            [DataMember(Name = "id")]
            public int Id { get; set; }

            [DataMember(Name = "name")]
            public string Name { get; set; }
        }
    }
}

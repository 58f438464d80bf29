/*
 * Searches the specialists of a project by resolving the user service, passing it Criteria and
 * project Id, and reducing each returned user to an Id/Name pair, with the total in Count.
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
using Renlaza.Application.Services.Entities;
using UserInfo = Renlaza.ASMS.Entities.UserInfo;

namespace Renlaza.Application.Services.Project
{
    public static class GetSpecialistCommand
    {
        public class Handler : IRequestHandler<Request, Response>
        {
            public Response Handle(Request message)
            {
                var response = new Response();

                var userService = Factory.Resolve<IUser>();

                List<UserInfo> data = null;
                data = userService.SearchAllSpecialistbyProject(message.Criteria, message.Id);

                response.Data = (from x in data select new GenericInfoList { Id = x.Id, Name = x.Name }).ToList();

                // Count comes from the unprojected list; because the projection keeps every entry,
                // it equals the length of Data.
                response.Count = data.Count;
                return response;
            }
        }

        [DataContract]
        public class Request : IRequest<Response>
        {
            /// <summary>
            /// Criteria is marked required here, unlike the group search, where an empty value
            /// lists everything.
            /// </summary>
            [DataMember]
            [Required]
            public string Criteria { get; set; }

            [DataMember]
            [Required]
            public int Id { get; set; }
        }

        public class Response : ListDataInfo<GenericInfoList>
        {
        }
    }
}

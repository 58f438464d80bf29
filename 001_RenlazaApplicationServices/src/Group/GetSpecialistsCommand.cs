/*
 * Returns the specialists of a group as id and name pairs, and a request flag chooses between all
 * specialists and only the available ones. The handler resolves the user service from the business
 * factory on each call and fetches UserInfo records. It then projects them to GenericInfoList
 * entries and sets Count.
 */
using Renlaza.ASMS.Entities;
using Renlaza.ASMS.Interfaces;
using Renlaza.Common.Entities;
using MediatR;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using static Renlaza.Application.Services.Group.GetSpecialistsCommand;

namespace Renlaza.Application.Services.Group
{
    public static class GetSpecialistsCommand
    {
        [DataContract]
        public class Request
            : IRequest<Response>
        {
            [DataMember]
            [Common.Util.RequiredAttribute]
            public int Id { get; set; }

            /// <summary>
            /// Has no DataMember, so the data contract serializer skips it. Its default, false,
            /// selects every specialist of the group.
            /// </summary>
            public bool Available { get; set; }
        }

        public class Response
            : ListDataInfo<Entities.GenericInfoList>
        { }

        public class Handler
            : IRequestHandler<Request, Response>
        {
            public Response Handle(Request message)
            {
                Response response = new Response();
                IUser _userServices = ASMS.Business.Factory.Resolve<IUser>();

                List<UserInfo> data = null;
                // Both service calls get the group Id and null as their second argument.
                if (message.Available)
                {
                    data = _userServices.ListAvailableSpecialistbyGroup(message.Id, null);
                }
                else
                {
                    data = _userServices.ListSpecialistbyGroup(message.Id, null);
                }

                response.Data = data.Select(x => new Entities.GenericInfoList
                {
                    Id = x.Id,
                    Name = x.Name
                }).ToList();

                // Taken from the source list. Select keeps one entry per record, so this equals
                // Data.Count.
                response.Count = data.Count;

                return response;
            }
        }
    }
}

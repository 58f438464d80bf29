/*
 * Lists the groups returned for an id and a state, giving each one's active flag, id and name,
 * along with their count. The handler resolves the group service and passes Id and StateId to its
 * lookup. It then projects each GroupInfo into GroupData.
 */
namespace Renlaza.Application.Services.Service
{
	using System.Collections.Generic;
	using System.Linq;
	using System.Runtime.Serialization;
	using Unity;
	using MediatR;
	using ASMS.Interfaces;
	using Enties = Renlaza.ASMS.Entities;
	using Services = Renlaza.ASDK.Entities;
    using Renlaza.Common.Util;
    using Renlaza.Common.Entities;

	public class GetGroupsByStateCommand
	{
        [DataContract]
        public class GroupData
        {
            /// <summary>
            /// Active is an int copied unchanged from GroupInfo, not a bool.
            /// </summary>
            [DataMember(Name = "active")]
            public int Active { get; set; }

            [DataMember(Name = "id")]
            public int Id { get; set; }

            [DataMember(Name = "name")]
            public string Name { get; set; }
        }

		[DataContract]
        public class Request : IRequest<Response>
		{
			[DataMember]
            [Required]
			public int Id { get; set; }

            [Required]
            [DataMember]
            public int StateId { get; set; }
		}

        public class Response : ListDataInfo<GroupData> 
        {

        }

		public class Handler : IRequestHandler<Request, Response>
		{
			public Response Handle(Request message)
			{
                var response = new Response();
                var groupServices = Renlaza.ASMS.Business.Factory.Resolve<IGroup>(); 
                List<Enties.GroupInfo> groups = null;
                groups = groupServices.ListGroupbyServiceState(message.Id, message.StateId);
                // The lookup result is used directly, so it must not be null, because Select
                // throws on a null source. Count always equals the number of projected groups.
                response.Data = groups.Select(x => new GroupData { Active = x.Active, Id = x.Id, Name = x.Name }).ToList();
                response.Count = response.Data.Count;
			    return response;
			}
		}
	}
}

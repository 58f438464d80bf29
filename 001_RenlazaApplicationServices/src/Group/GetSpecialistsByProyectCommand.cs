/*
 * Answers a MediatR request for the specialists of a group within a project, returning each as an
 * id and name pair along with a total count. The handler resolves the user service from the
 * business factory and picks one of two lookups according to the Available flag. It then projects
 * the users it gets back into the lightweight list shape.
 */
namespace Renlaza.Application.Services.Group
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

	public class GetSpecialistsByProyectCommand
	{
		[DataContract]
        public class Request : IRequest<Response>
		{
			[DataMember]
            [Required]
            public int Id { get; set; }

			[DataMember]
            [Required]
            public int ProjectId { get; set; }

            /// <summary>
            /// This property has no DataMember attribute, so it is not part of the data contract.
            /// When it is false, the handler uses the full specialist list instead of the available
            /// one.
            /// </summary>
            public bool Available { get; set; }
		}

        public class Response : ListDataInfo<Entities.GenericInfoList> 
        {

        }

		public class Handler : IRequestHandler<Request, Response>
		{
			public Response Handle(Request message)
			{
                var response = new Response();
                var userServices = Renlaza.ASMS.Business.Factory.Resolve<IUser>();
                var allUsers = new List<Enties.UserInfo>();
                if (message.Available)
                {
                    allUsers = userServices.ListAvailableSpecialistbyGroup(message.Id, message.ProjectId);
                }
                else 
                {
                    allUsers = userServices.ListAllSpecialistbyGroup(message.Id, message.ProjectId);
                }
                response.Data = allUsers.Select( x => new Entities.GenericInfoList { Id = x.Id, Name = x.Name}).ToList();
                response.Count = response.Data.Count;
			    return response;
			}
		}
	}
}

/*
 * Lists the specialists of a group in a project who could take over from a current specialist,
 * optionally narrowed by a name search. The handler loads every specialist through the user
 * service and filters them by Criteria. It then projects them to id and name pairs, drops the
 * current specialist and counts what remains.
 */
namespace Renlaza.Application.Services.Group
{
	using System;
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

	public class GetSpecialistsReassignmentCommand
	{
		[DataContract]
        public class Request : IRequest<Response>
		{
			[DataMember]
            public string Criteria { get; set; }

            [DataMember]
            [Required]
            public int CurrentSpecialistId { get; set; }

			[DataMember]
            [Required]
            public int Id { get; set; }

			[DataMember]
            [Required]
            public int ProjectId { get; set; }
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
                allUsers = userServices.ListAllSpecialistbyGroup(message.Id, message.ProjectId);
                // A null or empty Criteria skips the filter. Otherwise the match ignores case
                // because both sides are upper-cased, so "ana" matches "Mariana".
                if (!string.IsNullOrEmpty(message.Criteria))
                {
                    allUsers = allUsers.Where(x => x.Name.ToUpper().Contains(message.Criteria.ToUpper())).ToList();
                }
                // The current specialist is removed after projection. Count is taken afterwards,
                // so it reflects both filters.
                response.Data = allUsers.Select( x => new Entities.GenericInfoList { Id = x.Id, Name = x.Name}).Where(d => !d.Id.Equals(message.CurrentSpecialistId)).ToList();
                response.Count = response.Data.Count;
			    return response;
			}
		}
	}
}

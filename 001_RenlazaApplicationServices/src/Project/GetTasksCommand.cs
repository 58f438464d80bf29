/*
 * Lists the work items tied to a project as flat task records for a MediatR request. Handle first
 * checks that the caller holds the Incidents or the IncidentTasks permission. It then either
 * queries the one item type named in the request, or runs four queries in turn and joins their
 * results. Each ItemInfo from IItems.ListbyTypes is mapped through ConstructItem, and Count is set
 * from the finished list.
 */
using Renlaza.ASDK.Entities;
using Renlaza.ASDK.Interfaces;
using Renlaza.ASMS.Business;
using Renlaza.ASMS.Entities;
using Renlaza.Common.Entities;
using Renlaza.Common.Util;
using Renlaza.Application.Services.Utils;
using MediatR;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Renlaza.Application.Services.Project
{
	public static class GetTasksCommand
	{
		public class Handler : IRequestHandler<Request, Response>
		{
			#region IRequestHandler<Request,Response> Members

			public Response Handle(Request message)
			{
				Response response = new Response();
				List<ItemInfo> lstitem = null;

				IItems item = Factory.Resolve<IItems>();

				var permission = string.Empty;

				permission = Convert.ToString((int)PermissionsType.Incidents);

				// IncidentTasks is checked only when Incidents is missing; a caller with neither
				// gets UnauthorizedAccessException before any item is read.
				if (!PermissionValidator.HasPermition(permission))
				{
					permission = Convert.ToString((int)PermissionsType.IncidentTasks);
					if (!PermissionValidator.HasPermition(permission))
					{
						throw new UnauthorizedAccessException();
					}
				}

				// A null or empty ItemType selects all four types; any other value restricts the
				// query to that single type.
				if (!string.IsNullOrEmpty(message.ItemType))
				{
					// An ItemType that does not parse as a RenlazaType is rejected by the validator
					// under the name itemType.
					RenlazaType type = Validator.ParseEnum<RenlazaType>(message.ItemType, "itemType");

					// Every query passes RenlazaType.Project with ProjectId, so only items linked
					// to that project come back.
					lstitem = item.ListbyTypes(type, RenlazaType.Project, message.ProjectId);

					response.Data = lstitem.Select(x => ConstructItem(x)).ToList();
				}
				else
				{
					// The results are joined in a fixed order: incidents, problems, changes, then
					// requests. The first assignment creates the list, and the later AddRange
					// calls extend it, so that assignment has to stay first.
					lstitem = item.ListbyTypes(RenlazaType.Incident, RenlazaType.Project, message.ProjectId);
					response.Data = lstitem.Select(x => ConstructItem(x)).ToList();

					lstitem = item.ListbyTypes(RenlazaType.Problem, RenlazaType.Project, message.ProjectId);
					response.Data.AddRange(lstitem.Select(x => ConstructItem(x)).ToList());

					lstitem = item.ListbyTypes(RenlazaType.Change, RenlazaType.Project, message.ProjectId);
					response.Data.AddRange(lstitem.Select(x => ConstructItem(x)).ToList());

					lstitem = item.ListbyTypes(RenlazaType.Request, RenlazaType.Project, message.ProjectId);
					response.Data.AddRange(lstitem.Select(x => ConstructItem(x)).ToList());
				}

				// Count is the number of records actually returned, for example 3 incidents and 2
				// changes give 5.
				response.Count = response.Data.Count;

				return response;
			}
			#endregion
		}

		[DataContract]
		public class Request : BasicSearchInfo, IRequest<Response>
		{
			[DataMember]
			public string ItemType
			{ get; set; }

			[DataMember]
			[Required]
			public int ProjectId
			{ get; set; }

			[DataMember]
			public List<SearchCondition> SearchFilter
			{ get; set; }
		}

		public class Response : ListDataInfo<TaskResponse>
		{
		}

		[DataContract]
		public class TaskResponse
		{
			[DataMember(Name = "autorName")]
			public string AutorName
			{ get; set; }

			[DataMember(Name = "backgroundColorRgb")]
			public string BackgroundColorRgb
			{ get; set; }

			[DataMember(Name = "closedDate")]
			public long? ClosedDate
			{ get; set; }

			[DataMember(Name = "expiredDate")]
			public long? ExpiredDate
			{ get; set; }

			[DataMember(Name = "groupName")]
			public string GroupName
			{ get; set; }

			[DataMember(Name = "id")]
			public int Id
			{ get; set; }

			[DataMember(Name = "idbyProject")]
			public string IdbyProject
			{ get; set; }

			[DataMember(Name = "name")]
			public string Name
			{ get; set; }

			[DataMember(Name = "openedDate")]
			public long? OpenedDate
			{ get; set; }

			[DataMember(Name = "parentItem")]
			public int? ParentItem
			{ get; set; }

			[DataMember(Name = "responsibleName")]
			public string ResponsibleName
			{ get; set; }

			[DataMember(Name = "stateId")]
			public int? StateId
			{ get; set; }

			[DataMember(Name = "stateName")]
			public string StateName
			{ get; set; }

			[DataMember(Name = "type")]
			public RenlazaType Type
			{ get; set; }
		}

		/// <summary>
		/// Copies one ItemInfo into a TaskResponse. Subject becomes Name and AddInt4 becomes
		/// ParentItem, while the opened and closed dates pass through Date.DateToLong into nullable
		/// longs.
		/// </summary>
		internal static TaskResponse ConstructItem(ItemInfo item)
		{
			TaskResponse task = new TaskResponse()
			{
				AutorName = item.AuthorName,
				BackgroundColorRgb = item.BackgroundColorRgb,
				ClosedDate = Date.DateToLong(item.ClosedDate),
				GroupName = item.GroupName,
				Id = item.Id,
				IdbyProject = item.IdbyProject,
				Name = item.Subject,
				OpenedDate = Date.DateToLong(item.OpenedDate),
				ParentItem = item.AddInt4,
				ResponsibleName = item.ResponsibleName,
				StateId = item.StateId,
				StateName = item.StateName,
				Type = item.Type
			};
			return task;
		}
	}
}

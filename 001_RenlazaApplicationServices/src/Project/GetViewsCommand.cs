/*
 * Lists the saved views of a project for one item type. Handle asks IView.ListbyProject for views
 * by project id and type. ConstructList then copies each view with a positive Id into a
 * serializable View carrying its select and where clauses.
 */
using Renlaza.ASDK.Entities;
using Renlaza.ASDK.Interfaces;
using Renlaza.ASMS.Business;
using Renlaza.ASMS.Entities;
using Renlaza.Common.Entities;
using Renlaza.Common.Util;
using MediatR;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Renlaza.Application.Services.Project
{
	public static class GetViewsCommand
	{
		public class Handler : IRequestHandler<Request, Response>
		{
			#region IRequestHandler<Request,Response> Members

			public Response Handle(Request message)
			{
				Response response = new Response();

				IView view = Factory.Resolve<IView>();

				List<ViewInfo> lstview = null;

				lstview = view.ListbyProject(message.Id, message.RenlazaType);

				response.Data = new List<View>();

				response.Data = ConstructList(lstview);
				// Count is lstview.Count, taken before ConstructList drops entries. For example, 5
				// views where one has Id 0 give Count 5 but only 4 records in Data.
				response.Count = lstview.Count;

				return response;
			}
			#endregion
		}

		[DataContract]
		public class Request : IRequest<Response>
		{
			[DataMember]
			[Required]
			[Enumeration]
			public RenlazaType RenlazaType
			{ get; set; }

			[DataMember]
			[Required]
			public int Id
			{ get; set; }
		}

		public class Response : ListDataInfo<View>
		{
		}

		[DataContract]
		public class View
		{
			[DataMember(Name = "itemType")]
			public RenlazaType ItemType
			{ get; set; }

			[DataMember(Name = "description")]
			public string Description
			{ get; set; }

			[DataMember(Name = "id")]
			public int Id
			{ get; set; }

			[DataMember(Name = "modelId")]
			public int? ModelId
			{ get; set; }

			[DataMember(Name = "name")]
			public string Name
			{ get; set; }

			[DataMember(Name = "projectId")]
			public int? ProjectId
			{ get; set; }

			[DataMember(Name = "selectClause")]
			public string SelectClause
			{ get; set; }

			[DataMember(Name = "whereClause")]
			public string WhereClause
			{ get; set; }
		}

		public static List<View> ConstructList(List<ViewInfo> list)
		{
			var resul = new List<View>();
			foreach (var v in list)
			{
				// Entries with an Id of zero or less are skipped and are not copied into the
				// result.
				if (v.Id > 0)
				{
					View item = new View()
					{
						ItemType = v.Type,
						Description = v.Description,
						Id = v.Id,
						ModelId = v.ModelId,
						Name = v.Name,
						ProjectId = v.ProjectId,
						SelectClause = v.SelectClause,
						WhereClause = v.WhereClause
					};
					resul.Add(item);
				}
			}
			return resul;
		}
	}
}

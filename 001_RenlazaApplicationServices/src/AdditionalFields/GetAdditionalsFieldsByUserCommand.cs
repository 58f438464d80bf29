using Renlaza.ASMS.Interfaces;
using Renlaza.Common.Entities;
using Renlaza.Common.Util;
using Renlaza.Application.Services.Entities;
using MediatR;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Renlaza.ASMS.Business;

namespace Renlaza.Application.Services.AdditionalFields
{
	/// <summary>
	/// Returns the custom fields of the calling user for one project.
	/// </summary>
	public static class GetAdditionalsFieldsByUserCommand
	{
		/// <summary>
		/// Maps bussiness object additionals field information to DTO object.
		/// </summary>
		/// <param name="list">Bussiness service query,</param>
		/// <param name="projectId">Project identifier.</param>
		/// <returns>User fields list.</returns>
		public static List<Entities.FieldInfo> ConstructListAdditionalFields(List<ASMS.Entities.FieldDataInfo> list, int? projectId)
		{
			// Copies each business field into a display item and keeps the input order. A null
			// list throws here, so the caller checks for null first.
			List<FieldInfo> mappedList = new List<FieldInfo>();

			foreach (var item in list)
			{
				FieldInfo Object = new FieldInfo
				{
					BoolValue = item.BoolValue,
					CatalogId = item.CatalogId,
					DateValue = Utils.Date.DateToLong(item.DateValue),
					Description = item.Description,
					Enable = item.Enable,
					FieldId = item.FieldId,
					FieldType = item.FieldType,
					FieldTypeName = item.FieldType.ToString(),
					FloatValue = item.FloatValue,
					Identifier = item.Identifier,
					IntValue = item.IntValue,
					ItemId = item.ItemId,
					Mandatory = item.Mandatory,
					Name = item.Name,
					Order = item.Order,
					ProjectId = projectId,
					StringValue = item.StringValue,
					Type = item.Type,
					Visible = item.Visible
				};

				// File fields get no Url, and a null or empty string value is sent as an empty
				// string, so clients always receive a string for them.
				if (item.FieldType.Equals(ASMS.Entities.FieldType.File))
				{
					Object.Url = null;
					Object.StringValue = string.IsNullOrEmpty(Object.StringValue) ? string.Empty : Object.StringValue;
				}

				mappedList.Add(Object);
			}

			return mappedList;
		}

		/// <summary>
		/// Handler for the <see cref="GetAdditionalsFieldsByUserCommand"/>
		/// Implements the <see cref="IRequestHandler{GetAdditionalsFieldsByUserCommand.Request, GetAdditionalsFieldsByUserCommand.Response}" />
		/// </summary>
		/// <seealso cref="IRequestHandler{GetAdditionalsFieldsByUserCommand.Request, GetAdditionalsFieldsByUserCommand.Response}" />
		public class Handler : IRequestHandler<Request, Response>
		{
			/// <summary>
			/// Handler main for the command.
			/// </summary>
			/// <param name="message">Message.</param>
			public Response Handle(Request message)
			{
				Response commandResponse = new Response();

				IFields business = Factory.Resolve<IFields>();
				List<ASMS.Entities.FieldDataInfo> busquedaLista = null;

				// Any UserId sent by the client is overwritten, so the handler only ever returns
				// fields of the current user.
				message.UserId = ASMS.Entities.Generic.GetCurrentUser().Value;

				busquedaLista = business.ListDatabyItem(message.UserId, ASMS.Entities.RenlazaType.User, null, message.ProjectId, null);

				// On a null result the response keeps its defaults, which means no data and no
				// count.
				if (busquedaLista != null)
				{
					commandResponse.Data = ConstructListAdditionalFields(busquedaLista, message.ProjectId);
					commandResponse.Count = busquedaLista.Count;
				}

				return commandResponse;
			}
		}

		/// <summary>
		/// Request for the <see cref="GetAdditionalsFieldsByUserCommand"/>.
		/// Implements the <see cref="IRequest{GetAdditionalsFieldsByUserCommand.Response}" />
		/// </summary>
		/// <seealso cref="IRequest{GetAdditionalsFieldsByUserCommand.Response}" />
		[DataContract]
		public class Request : IRequest<Response>
		{
			/// <summary>
			/// Gets or sets the identifier for a project.
			/// </summary>
			[DataMember(Name = "projectId")]
			public int ProjectId
			{
				get;
				set;
			}

			/// <summary>
			/// Gets or sets a user identifier.
			/// </summary>
			[DataMember(Name = "userId")]
			public int UserId 
			{
				get;
				set;
			}
		}

		/// <summary>
		/// Response for the <see cref="GetAdditionalsFieldsByUserCommand"/> . 
		/// Implements the <see cref="ListDataInfo{FieldInfo}" />
		/// </summary>
		/// <seealso cref="ListDataInfo{FieldInfo}" />
		public class Response : ListDataInfo<FieldInfo>
		{ }
	}
}

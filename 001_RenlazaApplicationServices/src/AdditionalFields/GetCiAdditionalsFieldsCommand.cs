using Renlaza.ASMS.Business;
using Renlaza.ASMS.Interfaces;
using Renlaza.CMDB.Interfaces;
using Renlaza.Common.Entities;
using Renlaza.Common.Util;
using Renlaza.Application.Services.Entities;
using MediatR;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Renlaza.Application.Services.AdditionalFields
{
	/// <summary>
	/// Returns the custom fields of a configuration item, or of a model when no item is given.
	/// </summary>
	public static class GetCiAdditionalsFieldsCommand
	{
		/// <summary>
		/// Maps business object additionals field information to DTO object.
		/// </summary>
		/// <param name="list">Bussiness service query,</param>
		/// <returns>Model fields list.</returns>
		public static List<Entities.FieldInfo> ConstructListAdditionalFields(List<ASMS.Entities.FieldInfo> list)
		{
			// Builds field definitions only, with no values. The Map check below leaves
			// StringValue as an empty string, since nothing sets it before.
			List<FieldInfo> mappedList = new List<FieldInfo>();

			foreach (var item in list)
			{
				FieldInfo Object = new FieldInfo
				{
					CatalogId = item.CatalogId,
					Description = item.Description,
					FieldId = item.Id,
					FieldType = item.FieldType,
					FieldTypeName = item.FieldType.ToString(),
					Name = item.Name,
					Order = item.Order,
					Type = item.Type
				};

				if (item.FieldType.Equals(ASMS.Entities.FieldType.Map))
				{
					Object.Url = null;
					Object.StringValue = string.IsNullOrEmpty(Object.StringValue) ? string.Empty : Object.StringValue;
				}

				mappedList.Add(Object);
			}

			return mappedList;
		}

		/// <summary>
		/// Maps business object additionals field information to DTO object.
		/// </summary>
		/// <param name="list">Bussiness service query,</param>
		/// <returns>Item fields list.</returns>
		public static List<Entities.FieldInfo> ConstructAdditionalFieldsList(List<ASMS.Entities.FieldDataInfo> list)
		{
			// Builds fields with their stored values. Unlike the user variant, ProjectId is not
			// set.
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
					StringValue = item.StringValue,
					Type = item.Type,
					Visible = item.Visible
				};
			
				if (item.FieldType.Equals(ASMS.Entities.FieldType.Map))
				{
					Object.Url = null;
					Object.StringValue = string.IsNullOrEmpty(Object.StringValue) ? string.Empty : Object.StringValue;
				}

				mappedList.Add(Object);
			}

			return mappedList;
		}

		/// <summary>
		/// Handler for the <see cref="GetCiAdditionalsFieldsCommand"/>
		/// Implements the <see cref="IRequestHandler{GetCiAdditionalsFieldsCommand.Request, GetCiAdditionalsFieldsCommand.Response}" />
		/// </summary>
		/// <seealso cref="IRequestHandler{GetCiAdditionalsFieldsCommand.Request, GetCiAdditionalsFieldsCommand.Response}" />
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
				ICI businessCI = Factory.Resolve<ICI>();
				// Both lists start empty rather than null, so the Count checks below are safe when
				// only one branch fills its list.
				List<ASMS.Entities.FieldInfo> busquedaLista = new List<ASMS.Entities.FieldInfo>();
				List<ASMS.Entities.FieldDataInfo> busquedaListaItem = new List<ASMS.Entities.FieldDataInfo>();

				// Without a CI id the field definitions of the model are returned. With one, the
				// fields and values of that item are returned instead.
				if (message.CiId == null)
				{
					busquedaLista = business.ListbyModel(ASMS.Entities.RenlazaType.CMDB, message.ModelId);
				}
				else
				{
					CMDB.Entities.CIInfo dataCi = null;
					dataCi = businessCI.GetObject(message.CiId.Value);

					// An Id of zero or less counts as no such CI and throws. A null dataCi or a
					// null StateId would throw earlier, before this check.
					if (dataCi.Id > 0)
					{
						busquedaListaItem = business.ListItemDatabyModel(message.CiId.Value, ASMS.Entities.RenlazaType.CMDB, message.ModelId, dataCi.StateId.Value, ASMS.Entities.RenlazaConsoleType.Cmdb, null, false);
					}
					else
					{
						throw new System.ArgumentException("InvalidCiId");
					}
				}

				commandResponse.Data = new List<FieldInfo>();

				// At most one list is filled, so this order only picks the one with content. If
				// both are empty, Data stays an empty list and Count is 0.
				if (busquedaLista.Count > 0)
				{
					commandResponse.Data = ConstructListAdditionalFields(busquedaLista);
				}
				else if (busquedaListaItem.Count > 0)
				{
					commandResponse.Data = ConstructAdditionalFieldsList(busquedaListaItem);
				}
				commandResponse.Count = commandResponse.Data.Count;

				return commandResponse;
			}
		}

		/// <summary>
		/// Request for the <see cref="GetCiAdditionalsFieldsCommand"/>.
		/// Implements the <see cref="IRequest{GetCiAdditionalsFieldsCommand.Response}" />
		/// </summary>
		/// <seealso cref="IRequest{GetCiAdditionalsFieldsCommand.Response}" />
		[DataContract]
		public class Request : IRequest<Response>
		{
			/// <summary>
			/// Gets or sets the identifier for a model.
			/// </summary>
			[DataMember(Name = "categoryId")]
			public int ModelId
			{
				get;
				set;
			}

			/// <summary>
			/// Gets or sets the ci Id.
			/// </summary>
			[DataMember(Name = "ciId")]
			public int? CiId
			{
				get;
				set;
			}
		}

		/// <summary>
		/// Response for the <see cref="GetCiAdditionalsFieldsCommand"/> . 
		/// Implements the <see cref="ListDataInfo{FieldInfo}" />
		/// </summary>
		/// <seealso cref="ListDataInfo{FieldInfo}" />
		public class Response : ListDataInfo<FieldInfo>
		{ }
	}
}

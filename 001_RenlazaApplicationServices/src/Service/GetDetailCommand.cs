/*
 * Builds the detail view of one service for a MediatR request. The handler loads the service and
 * its categories. ConstructDetail then copies the service fields into the response, translating
 * the impact, stage and type labels into the requested language. CostructAdditionalFields appends
 * the service's additional field values. The order matters, because the additional fields lookup
 * reads Id, ProjectId, StateId and IsClosed from the response that ConstructDetail has just
 * filled. An unknown service id ends in an ArgumentException instead of a null response.
 */
namespace Renlaza.Application.Services.Service
{
	using System;
	using System.Collections.Generic;
	using System.Runtime.Serialization;
	using Unity;
	using MediatR;
	using ASMS.Interfaces;
	using Entities = Renlaza.Application.Services.Entities;
    using Enties = Renlaza.ASMS.Entities;
	using Services = Renlaza.ASDK.Entities;
	using Renlaza.ASDK.Interfaces;
	using static Renlaza.Application.Services.Utils.Generic;
	using Renlaza.Common.Util;

	public static class GetDetailCommand
	{
        /// <summary>
        /// Serialized shape of a service detail. The DataMember names set the camel-case keys that
        /// callers see, so renaming a property leaves the contract unchanged but changing a Name
        /// alters it.
        /// </summary>
        [DataContract]
        public class Service
        {
            [DataMember(Name = "additionalFields")]
            public List<Entities.FieldInfo> AdditionalFields { get; set; }

            [DataMember(Name = "calendarId")]
            public int? CalendarId { get; set; }

            [DataMember(Name = "calendarName")]
            public string CalendarName { get; set; }

            [DataMember(Name = "categories")]
            public List<Entities.CategoryInfo> Categories { get; set; }

            /// <summary>
            /// The property name lacks the Id suffix that its serialized key carries.
            /// </summary>
            [DataMember(Name = "costCenterId")]
            public int? CostCenter { get; set; }

            [DataMember(Name = "costModelId")]
            public int? CostModel { get; set; }

            [DataMember(Name = "description")]
            public string Description { get; set; }

            [DataMember(Name = "groupId")]
            public int? GroupId { get; set; }

            [DataMember(Name = "groupName")]
            public string GroupName { get; set; }

            [DataMember(Name = "id")]
            public int Id { get; set; }

            [DataMember(Name = "impactId")]
            public int? ImpactId { get; set; }

            [DataMember(Name = "impactName")]
            public string ImpactName { get; set; }

            [DataMember(Name = "incomeCenterId")]
            public int? IncomeCenter { get; set; }

            [DataMember(Name = "isClosed")]
            public bool IsClosed { get; set; }

            [DataMember(Name = "name")]
            public string Name { get; set; }

            [DataMember(Name = "priceModelId")]
            public int? PriceModel { get; set; }

            [DataMember(Name = "projectId")]
            public int? ProjectId { get; set; }

            /// <summary>
            /// The handler fills this with the number of categories linked to the service;
            /// ConstructDetail does not set it.
            /// </summary>
            [DataMember(Name = "quantityCategories")]
            public int? QuantityCategories { get; set; }

            [DataMember(Name = "reasonId")]
            public int? ReasonId { get; set; }

            [DataMember(Name = "reasonName")]
            public string ReasonName { get; set; }

            [DataMember(Name = "responsibleId")]
            public int? ResponsibleId { get; set; }

            [DataMember(Name = "responsibleName")]
            public string ResponsibleName { get; set; }

            [DataMember(Name = "slaId")]
            public int? SlaId { get; set; }

            [DataMember(Name = "slaName")]
            public string SlaName { get; set; }

            /// <summary>
            /// StageId and TypeId hold enum values, while their matching names are derived from
            /// those values and translated.
            /// </summary>
            [DataMember(Name = "stageId")]
            public Services.ServiceStage? StageId { get; set; }

            [DataMember(Name = "stageName")]
            public string StageName { get; set; }

            [DataMember(Name = "stateId")]
            public int? StateId { get; set; }

            [DataMember(Name = "stateName")]
            public string StateName { get; set; }

            [DataMember(Name = "typeId")]
            public Services.ServiceType? TypeId { get; set; }

            [DataMember(Name = "typeName")]
            public string TypeName { get; set; }
        }

		[DataContract]
        public class Request : IRequest<Response>
		{
			[DataMember]
            [Required]
			public int Id { get; set; }
            
			[DataMember]
            public Language Language { get; set; }
		}

        /// <summary>
        /// Response only inherits Service, which gives IRequest&lt;Response&gt; its result type.
        /// </summary>
        public class Response : Service
        {

        }

		/// <summary>
		/// Replaces AdditionalFields with the item field data for this service in its project and
		/// state, as seen from the agent console. ProjectId and StateId must be set, since the
		/// casts to int throw on null.
		/// </summary>
		internal static Response CostructAdditionalFields(Response result)
        {
            result.AdditionalFields = new List<Entities.FieldInfo>();
            var fieldsResult = Renlaza.ASMS.Business.Factory.Resolve<IFields>();
            var fieldsQuery = fieldsResult.ListItemDatabyProject((int)result.Id,
                Enties.RenlazaType.Service,
                (int)result.ProjectId,
                (int)result.StateId,
                Enties.RenlazaConsoleType.Agent,
                null,
                result.IsClosed
                );
            // Each item becomes a FieldInfo that copies its values one to one. The exceptions are
            // DateValue, which is converted to a long, and FieldTypeName, which is the enum name
            // as text.
            foreach (var item in fieldsQuery)
            {
                var field = new Entities.FieldInfo
                {
                    BoolValue = item.BoolValue,
                    CatalogId = item.CatalogId,
                    DateValue = Renlaza.Application.Services.Utils.Date.DateToLong(item.DateValue),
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

                // File fields have their Url cleared, and a null StringValue is turned into an
                // empty string, so file entries carry a non-null string value.
                if (item.FieldType.Equals(Enties.FieldType.File))
                {
                    field.Url = null;
                    field.StringValue = String.IsNullOrEmpty(field.StringValue) ? string.Empty : field.StringValue;
                }
                result.AdditionalFields.Add(field);
            }
            return result;
        }

        /// <summary>
        /// Copies the service's identity, organisational and status fields into a new Response.
        /// Only ImpactName, StageName and TypeName pass through the translator; group, reason,
        /// responsible, SLA and state names are returned as stored. AdditionalFields and
        /// QuantityCategories are filled by the handler's later steps.
        /// </summary>
        internal static Response ConstructDetail(Services.ServiceInfo service, Language lang)
        {
            var result = new Response
            {
                CostCenter = service.CostCenterId,
                Description = service.Description,
                GroupId = service.GroupId,
                GroupName = service.GroupName,
                Id = service.Id,
                ImpactId = service.ImpactId,
                ImpactName = Utils.TranslateLabel.Translate(lang, service.ImpactName),
                IncomeCenter = service.IncomeCenterId,
                IsClosed = service.isClosed,
                Name = service.Name,
                ProjectId = service.ProjectId,
                ReasonId = service.ReasonId,
                ReasonName = service.ReasonName,
                ResponsibleId = service.ResponsibleId,
                ResponsibleName = service.ResponsibleName,
                SlaId = service.SlaId,
                SlaName = service.SlaName,
                StageId = service.Stage,
                StageName = Utils.TranslateLabel.Translate(lang, service.Stage.ToString()),
                StateId = service.StateId,
                StateName = service.StateName,
                TypeId = service.Type,
                TypeName = Utils.TranslateLabel.Translate(lang, service.Type.ToString())
            };
            return result;
        }

		public class Handler : IRequestHandler<Request, Response>
		{
			public Response Handle(Request message)
			{
                Response result = null;
			    var serviceServices = Renlaza.ASMS.Business.Factory.Resolve<Renlaza.ASDK.Interfaces.IService>(); 
				var categoryServices = Renlaza.ASMS.Business.Factory.Resolve<Renlaza.ASDK.Interfaces.ICategory>();
                Services.ServiceInfo service = null;
                List<Services.CategoryInfo> categories = null;
                service = serviceServices.GetObject(message.Id);

				if(service != null)
				{
					// Only the size of this list reaches the response, and a null result gives a
					// QuantityCategories of zero.
					categories = categoryServices.ListAllbyService(service.Id, false);

					result = ConstructDetail(service,message.Language);
					result.QuantityCategories = categories != null ? categories.Count : 0;
					// This must run after ConstructDetail, since it reads the ids and the closed
					// flag that ConstructDetail set.
					result = CostructAdditionalFields(result);
				}else
				{
					// A missing service is reported with the message key ServiceIdNotExist instead
					// of a null result.
					throw new ArgumentException("ServiceIdNotExist");
				}
				return result;
			}
		}
	}
}

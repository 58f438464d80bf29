/*
 * Fetches the item linked to an event through the IEvents service and reshapes it into the
 * response contract. The handler resolves the service from Factory, asks for the item by event id
 * and passes it to ConstructItemDetail. That method copies the item's fields, turns its dates into
 * long values and adds plain-text versions of the commentary and description.
 */
using System;
using System.Runtime.Serialization;
using Renlaza.ASDK;
using Renlaza.ASDK.Entities;
using Renlaza.ASDK.Interfaces;
using Renlaza.ASMS.Business;
using Renlaza.ASMS.Entities;
using Renlaza.Common.Entities;
using Renlaza.Common.Security;

/// <summary>
/// Espacio de nombres para el manejo de solicitudes y límites de los ítems
/// </summary>
namespace Renlaza.Application.Services.Item
{
    /// <summary>
    /// Permite obtener el detalle de un evento en caso de existir
    /// </summary>
    public static class GetItemFromEventCommand
    {

        /// <summary>
        /// Copies an ItemInfo field by field into a Response. A null item makes the first property
        /// read throw NullReferenceException. GetItemFromTemplateCommand builds its response with
        /// the same set of assignments, so a field added to the contract needs mapping in both
        /// places.
        /// </summary>
        internal static Response ConstructItemDetail(ItemInfo item)
        {
            Response response = new Response();

            response.AuthorName = item.AuthorName;
            response.BackgroundColorRgb = item.BackgroundColorRgb;
            response.CalendarSlaId = item.CalendarSlaId;
            response.CalendarOlaId = item.CalendarOlaId;
            response.CalendarUcId = item.CalendarUcId;
            response.CategoryHierarchy = item.CategoryHierarchy;
            response.CategoryId = item.CategoryId;
            response.CategoryName = item.CategoryName;
            response.CiId = item.CiId;
            response.CiName = item.CiName;
            // Each date field goes through Utils.Date.DateToLong, so the response carries dates as
            // long values rather than as the source's date type.
            response.ClosedDate = Renlaza.Application.Services.Utils.Date.DateToLong(item.ClosedDate);
            response.Commentary = item.Commentary;
            response.CompanyId = item.CompanyId;
            response.CompanyName = item.CompanyName;
            response.Cost = item.Cost;
            response.CurrentProgress = item.CurrentProgress;
            response.CurrentTime = item.CurrentTime;
            response.CustomerId = item.CustomerId;
            response.CustomerName = item.CustomerName;
            response.Description = item.Description;
            response.EstimatedDate = Renlaza.Application.Services.Utils.Date.DateToLong(item.EstimatedDate);
            response.EstimatedTime = item.EstimatedTime;
            response.FinalStatus = item.FinalStatus;
            response.ForegroundColorRgb = item.ForegroundColorRgb;
            response.GroupId = item.GroupId;
            response.GroupName = item.GroupName;
            response.Id = item.Id;
            // The source property names differ in casing from the target ones here and for
            // isClosed below, so the pairs are matched explicitly.
            response.IdByProject = item.IdbyProject;
            response.ImpactId = item.ImpactId;
            response.ImpactName = item.ImpactName;
            response.InterfaceId = item.InterfaceId;
            response.IsClosed = item.isClosed;
            // The source Type is written three times: as ItemTypeId, as its ToString() text in
            // ItemTypeName, and as Type itself.
            response.ItemTypeId = item.Type;
            response.ItemTypeName = item.Type.ToString();
            response.ModelId = item.ModelId;
            response.ModelName = item.ModelName;
            response.ModifiedDate = Renlaza.Application.Services.Utils.Date.DateToLong(item.ModifiedDate);
            response.ModifierId = item.ModifierId;
            response.ModifierName = item.ModifierName;
            response.OlaId = item.OlaId;
            response.OlaName = item.OlaName;
            response.OpenedDate = Renlaza.Application.Services.Utils.Date.DateToLong(item.OpenedDate);
            response.PreviousStateId = item.PreviousStateId;
            response.Price = item.Price;
            response.PriorityId = item.PriorityId;
            response.PriorityName = item.PriorityName;
            response.ProjectId = item.ProjectId;
            response.ProjectName = item.ProjectName;
            response.ProviderId = item.ProviderId;
            response.ProviderName = item.ProviderName;
            response.RealDate = Renlaza.Application.Services.Utils.Date.DateToLong(item.RealDate);
            response.ReasonId = item.ReasonId;
            response.ReasonName = item.ReasonName;
            response.ReceptorId = item.ReceptorId;
            response.ReceptorName = item.ReceptorName;
            response.ResponsibleId = item.ResponsibleId;
            response.ResponsibleName = item.ResponsibleName;
            response.Rev = item.Rev;
            response.ServiceId = item.ServiceId;
            response.ServiceName = item.ServiceName;
            response.SlaId = item.SlaId;
            response.SlaName = item.SlaName;
            response.StateId = item.StateId;
            response.StateName = item.StateName;
            response.Subject = item.Subject;
            response.SurveyToken = item.SurveyToken;
            response.RegistryTypeId = item.RegistryTypeId;
            response.RegistryTypeName = item.RegistryTypeName;
            response.Type = item.Type;
            response.UcId = item.UcId;
            response.UcName = item.UcName;
            response.UnitId = item.UnitId;
            response.UnitName = item.UnitName;
            response.UrgencyId = item.UrgencyId;
            response.UrgencyName = item.UrgencyName;
            // The plain-text fields are computed from response, not from item, so they must follow
            // the Commentary and Description assignments above. Null or empty input gives an empty
            // string without calling GetNohtmlText.
            response.CommentaryNoHtml = string.IsNullOrEmpty(response.Commentary) ? string.Empty : Utils.Item.GetNohtmlText(response.Commentary);
            response.DescriptionNoHtml = string.IsNullOrEmpty(response.Description) ? string.Empty : Utils.Item.GetNohtmlText(response.Description);
            return response;

        }

        /// <summary>
        /// Handler de comando de detalle del ítem a partir de un evento
        /// </summary>
        public class Handler : MediatR.IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Ejecuta el comando
            /// </summary>
            /// <param name="message">Mensaje con los parámetros</param>
            /// <returns>Respuesta del handler</returns>
            public Response Handle(Request message)
            {                
                // Resolves IEvents through Factory, looks the item up by the request's event id
                // and maps whatever it returns. The whole call runs synchronously.
                return ConstructItemDetail(Factory.Resolve<IEvents>().GetObjectfromEvent(message.Id));
            }
        }

        /// <summary>
        /// Estructura de parámetros de entrada
        /// </summary>
        [DataContract]
        public class Request : MediatR.IRequest<Response>
        {
            /// <summary>
            /// Identificador del evento
            /// </summary>
            [DataMember]
            public int Id { get; set; }

        }

        /// <summary>
        /// Estructura del contrato de respuesta
        /// </summary>
        public class Response : Entities.ItemInfo
        {
        }
    }
}

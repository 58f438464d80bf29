/*
 * Builds an item detail from a stored template. The handler resolves the IItemTemplate service
 * from Factory, gets the template's item by id and passes it to ConstructItemDetail. That method
 * copies every field into the response contract, converts dates to long values and adds plain-text
 * versions of the commentary and description.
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
    /// Permite obtener el detalle de un ítem a partir de una plantilla
    /// </summary>
    public static class GetItemFromTemplateCommand
    {

        /// <summary>
        /// Maps an ItemInfo into a Response using the same field pairs as the event command,
        /// written here as an object initializer. A null item throws NullReferenceException on the
        /// first property read.
        /// </summary>
        internal static Response ConstructItemDetail(ItemInfo item)
        {

            // Date fields in this initializer pass through Utils.Date.DateToLong, and ItemTypeName
            // holds the ToString() text of the item's Type. IdByProject and IsClosed are filled
            // from the differently cased IdbyProject and isClosed.
            Response response = new Response
            {
                AuthorName = item.AuthorName,
                BackgroundColorRgb = item.BackgroundColorRgb,
                CalendarSlaId = item.CalendarSlaId,
                CalendarOlaId = item.CalendarOlaId,
                CalendarUcId = item.CalendarUcId,
                CategoryHierarchy = item.CategoryHierarchy,
                CategoryId = item.CategoryId,
                CategoryName = item.CategoryName,
                CiId = item.CiId,
                CiName = item.CiName,
                ClosedDate = Renlaza.Application.Services.Utils.Date.DateToLong(item.ClosedDate),
                Commentary = item.Commentary,
                CompanyId = item.CompanyId,
                CompanyName = item.CompanyName,
                Cost = item.Cost,
                CurrentProgress = item.CurrentProgress,
                CurrentTime = item.CurrentTime,
                CustomerId = item.CustomerId,
                CustomerName = item.CustomerName,
                Description = item.Description,
                EstimatedDate = Renlaza.Application.Services.Utils.Date.DateToLong(item.EstimatedDate),
                EstimatedTime = item.EstimatedTime,
                FinalStatus = item.FinalStatus,
                ForegroundColorRgb = item.ForegroundColorRgb,
                GroupId = item.GroupId,
                GroupName = item.GroupName,
                Id = item.Id,
                IdByProject = item.IdbyProject,
                ImpactId = item.ImpactId,
                ImpactName = item.ImpactName,
                InterfaceId = item.InterfaceId,
                IsClosed = item.isClosed,
                ItemTypeId = item.Type,
                ItemTypeName = item.Type.ToString(),
                ModelId = item.ModelId,
                ModelName = item.ModelName,
                ModifiedDate = Renlaza.Application.Services.Utils.Date.DateToLong(item.ModifiedDate),
                ModifierId = item.ModifierId,
                ModifierName = item.ModifierName,
                OlaId = item.OlaId,
                OlaName = item.OlaName,
                OpenedDate = Renlaza.Application.Services.Utils.Date.DateToLong(item.OpenedDate),
                PreviousStateId = item.PreviousStateId,
                Price = item.Price,
                PriorityId = item.PriorityId,
                PriorityName = item.PriorityName,
                ProjectId = item.ProjectId,
                ProjectName = item.ProjectName,
                ProviderId = item.ProviderId,
                ProviderName = item.ProviderName,
                RealDate = Renlaza.Application.Services.Utils.Date.DateToLong(item.RealDate),
                ReasonId = item.ReasonId,
                ReasonName = item.ReasonName,
                ReceptorId = item.ReceptorId,
                ReceptorName = item.ReceptorName,
                ResponsibleId = item.ResponsibleId,
                ResponsibleName = item.ResponsibleName,
                Rev = item.Rev,
                ServiceId = item.ServiceId,
                ServiceName = item.ServiceName,
                SlaId = item.SlaId,
                SlaName = item.SlaName,
                StateId = item.StateId,
                StateName = item.StateName,
                Subject = item.Subject,
                SurveyToken = item.SurveyToken,
                RegistryTypeId = item.RegistryTypeId,
                RegistryTypeName = item.RegistryTypeName,
                Type = item.Type,
                UcId = item.UcId,
                UcName = item.UcName,
                UnitId = item.UnitId,
                UnitName = item.UnitName,
                UrgencyId = item.UrgencyId,
                UrgencyName = item.UrgencyName,                
            };

            // These two lines run after the initializer because they read response.Commentary and
            // response.Description, which cannot be referenced while the initializer is still
            // building response. Null or empty text becomes an empty string without calling
            // GetNohtmlText.
            response.CommentaryNoHtml = string.IsNullOrEmpty(response.Commentary) ? string.Empty : Utils.Item.GetNohtmlText(response.Commentary);
            response.DescriptionNoHtml = string.IsNullOrEmpty(response.Description) ? string.Empty : Utils.Item.GetNohtmlText(response.Description);

            // The response is a fresh object on every call. Nothing from the template item is
            // shared with it except the values copied above.
            return response;
        }

        /// <summary>
        /// Handler de comando de detalle del ítem a partir de una plantilla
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
                // The template id from the request is the only input. The lookup and the mapping
                // both run synchronously inside this call.
                return ConstructItemDetail(Factory.Resolve<IItemTemplate>().GetObjectfromTemplate(message.TemplateId));
            }
        }

        /// <summary>
        /// Estructura de parámetros de entrada
        /// </summary>
        [DataContract]
        public class Request : MediatR.IRequest<Response>
        {
            /// <summary>
            /// Identificador de la plantilla
            /// </summary>
            [DataMember]
            public int TemplateId { get; set; }

        }

        /// <summary>
        /// Estructura del contrato de respuesta
        /// </summary>
        public class Response : Entities.ItemInfo
        {
        }
    }
}

/*
 * Loads one item template by id and returns it with display data added. ConstructTemplate copies
 * the stored fields into a Response. Handler then adds the category's default model, that model's
 * first initial state, and names for impact, priority and urgency translated into the request's
 * language. An unknown id stops with an ArgumentException before any other lookup, and services
 * are resolved from Factory on every call.
 */
using Renlaza.ASDK.Entities;
using Renlaza.ASDK.Interfaces;
using Renlaza.ASMS.Business;
using Renlaza.ASMS.Entities;
using Renlaza.ASMS.Interfaces;
using Renlaza.Common.Entities;
using Renlaza.Common.Util;
using Renlaza.Application.Services.Utils;
using static Renlaza.Application.Services.Utils.Generic;
using MediatR;
using System;
using System.Linq;
using System.Runtime.Serialization;

namespace Renlaza.Application.Services.Template
{
    /// <summary>
    /// Comando Obtener Plantilla
    /// </summary>
    public static class GetObjectCommand
    {
        /// <summary>
        /// Copies identifiers and the names already stored on the template into a new Response,
        /// renaming CaseType to ItemType. Model, state and the impact, priority and urgency names
        /// stay unset here; Handler fills them in.
        /// </summary>
        public static Response ConstructTemplate(ItemTemplateInfo info)
        {
            Response objItemRelation = new Response()
            {
                CategoryId = info.CategoryId,
                CategoryName = info.CategoryName,
                CiId = info.CiId,
                CiName = info.CiName,
                CompanyId = info.CompanyId,
                CompanyName = info.CompanyName,
                CustomerId = info.CustomerId,
                CustomerName = info.CustomerName,
                GroupId = info.GroupId,
                GroupName = info.GroupName,
                ImpactId = info.ImpactId,
                ItemType = info.CaseType,
                Name = info.Name,
                PriorityId = info.PriorityId,
                ProjectId = info.ProjectId,
                ResponsibleId = info.ResponsibleId,
                ResponsibleName = info.ResponsibleName,
                ServiceId = info.ServiceId,
                ServiceName = info.ServiceName,
                UrgencyId = info.UrgencyId,
                UserId = info.UserId,
                UserName = info.UserName
            };

            return objItemRelation;
        }

        /// <summary>
        /// Manejador para el comando
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Metodo que obtiene la plantilla solicitada
            /// </summary>
            /// <param name="message">Parametros de entrada con el identificador de la plantilla</param>
            /// <returns>Datos de la plantilla</returns>
            public Response Handle(Request message)
            {
                // Variable que guarda la respuesta que se le da al usuario
                Response result = null;

                // Variables para guardar las interfaces
                ICatalogs catalog = Factory.Resolve<ICatalogs>();
                IModel model = Factory.Resolve<IModel>();
                IStatus status = Factory.Resolve<IStatus>();
                // All four services are resolved up front, even when the template has no category
                // and no catalog ids and some of them go unused.
                IItemTemplate itemtemplate = Factory.Resolve<IItemTemplate>();

                ModelInfo modelItem = null;
                ItemTemplateInfo item = null;
                StatusInfo initialState = null;

                item = itemtemplate.GetObject(message.Id);

                // A missing template ends the request with ArgumentException("InvalidTemplateId"),
                // so from here on both item and result are non-null.
                if (item != null)
                {
                    result = ConstructTemplate(item);
                }
                else
                    throw new ArgumentException("InvalidTemplateId");

                // Model and initial state are looked up only for templates with a category.
                // CaseType.Value is then read as well, so such a template also needs a case type.
                if (item.CategoryId.HasValue)
                {
                    modelItem = model.GetDefault(item.CategoryId.Value, item.CaseType.Value);
                    // If there is no default model for that category and case type, ModelId,
                    // ModelName and the state fields stay unset.
                    if (modelItem != null)
                    {
                        result.ModelId = modelItem.Id;
                        result.ModelName = modelItem.Name;

                        // Of the initial states listed for the case type and model, only the first
                        // is used.
                        initialState = status.ListInitialbyModel(item.CaseType.Value, modelItem.Id).FirstOrDefault();
                        result.stateId = initialState.Id;
                        result.StateName = initialState.Name;
                    }
                }

                // ImpactId here was copied from item, so both checks agree. The first IMPACT
                // catalog entry whose Id equals the template's ImpactId gives its Key, which
                // TranslateLabel turns into text for message.Language. For example, ImpactId 2
                // takes the key of the entry with Id 2.
                if (result.ImpactId.HasValue)
                {
                    result.ImpactName = TranslateLabel.Translate(message.Language, catalog.List("IMPACT").Find(c => c.Id.Equals(item.ImpactId.Value)).Key);
                }

                if (result.PriorityId.HasValue)
                {
                    // Same catalog lookup and translation as for impact, against the PRIORITY
                    // catalog.
                    result.PriorityName = TranslateLabel.Translate(message.Language, catalog.List("PRIORITY").Find(c => c.Id.Equals(item.PriorityId.Value)).Key);
                }

                if (result.UrgencyId.HasValue)
                {
                    // Same lookup again for urgency, using the URGENCY catalog.
                    result.UrgencyName = TranslateLabel.Translate(message.Language, catalog.List("URGENCY").Find(c => c.Id.Equals(item.UrgencyId.Value)).Key);
                }

                return result;
            }
        }

        /// <summary>
        /// Datos de entrada para el comando
        /// </summary>
        [DataContract]
        public class Request : IRequest<Response>
        {
            /// <summary>
            /// Identificador de la plantilla
            /// </summary>
            [Required]
            public int Id { get; set; }

            /// <summary>
            /// Recibe la informacion del idioma
            /// </summary>
            public Language Language { get; set; }
        }

        /// <summary>
        /// Respuesta de exito
        /// </summary>
        [DataContract]
        public class Response : Renlaza.Application.Services.Entities.ItemTemplateInfo
        {

        }
    }
}

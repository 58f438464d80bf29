/*
 * Creates a schedule-type task under an existing parent item and links the two. The Handler loads
 * the parent by ParentId and copies the parent's category, service, project id, type and state
 * into the request. It then checks that the requested relation type is allowed between the
 * parent's type and SCHEDULE. ConstructObject maps the request fields onto the generic
 * AddInt/AddStr/AddDate slots of an ASDK ItemInfo. The item is stored together with any additional
 * fields, and the parent-child link is created only when storage returned a positive id. The
 * response carries the new id and the project-level identifier.
 */
using Renlaza.ASDK.Entities;
using Renlaza.ASDK.Interfaces;
using Renlaza.ASMS.Business;
using Renlaza.ASMS.Entities;
using Renlaza.Application.Services.Entities;
using MediatR;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Renlaza.Application.Services.Task
{
    using Renlaza.Application.Services.Utils;
    using Renlaza.Common.Util;

    /// <summary>
    /// Lógica que permite agregar las tareas.
    /// </summary>
    public static class AddCommand
    {
        /// <summary>
        /// Construir objeto item
        /// </summary>
        /// <param name="item">objeto de dato</param>
        /// <returns>objeto item</returns>
        internal static ASDK.Entities.ItemInfo ConstructObject(Request item)
        {
            // Stores the parent's type in AddInt6 and its state id and name in AddInt8/AddStr2,
            // while Type is forced to SCHEDULE. Because the Handler overwrites CategoryId,
            // ServiceId, IdByProject and ItemType from the parent first, the values sent by the
            // client for those fields never reach the item.
            var result = new ASDK.Entities.ItemInfo
            {
                AddInt1 = item.Duration,
                AddInt3 = item.ParentId,
                AddInt6 = (int)item.ItemType,
                AddInt8 = item.StateParentId,
                AddStr1 = item.IdByProject,
                AddStr2 = item.StateParentName,

                AddDate1 = Date.LongToDateTime(item.StartDate),
                AddDate2 = Date.LongToDateTime(item.EndDate),
                AddDate3 = Date.LongToDateTime(item.RealInitialDate),
                AddDate4 = Date.LongToDateTime(item.RealFinalDate),

                CategoryId = item.CategoryId,
                Description = item.Description,
                DescriptionNoHtml = Item.GetNohtmlText(item.Description),
                GroupId = item.GroupId,
                ModelId = item.ModelId,
                ProjectId = item.ProjectId,
                ReasonId = item.ReasonId,
                ResponsibleId = item.ResponsibleId,
                ServiceId = item.ServiceId,
                Subject = item.Subject,
                Type = RenlazaType.SCHEDULE,
                StateId = item.StateId
            };
            // Recomputes the plain-text description so that a null or empty Description yields an
            // empty string instead of being passed to GetNohtmlText.
            result.DescriptionNoHtml = string.IsNullOrEmpty(result.Description) ? string.Empty : Item.GetNohtmlText(result.Description);
            return result;
        }

        /// <summary>
        /// Crear una tarea
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Metodo para crear una tarea
            /// </summary>
            /// <param name="message">variable a procesar</param>
            /// <returns>Respuesta al procesar</returns>
            public Response Handle(Request message)
            {
                Response response = new Response();
                var iItem = Factory.Resolve<IItems>();
                var iRelationType = Factory.Resolve<ASMS.Interfaces.IRelationType>();

                ASDK.Entities.ItemInfo parent = null;

                // A missing ParentId, or a parent that GetObject does not return, leaves parent
                // null and ends in InvalidParentId, so every task must hang under an existing
                // item.
                parent = message.ParentId.HasValue ? iItem.GetObject(message.ParentId.Value) : null;

                if (parent != null)
                {
                    // These assignments must run before ConstructObject, which reads them from the
                    // request.
                    message.CategoryId = parent.CategoryId;
                    message.ServiceId = parent.ServiceId;
                    message.IdByProject = parent.IdbyProject;
                    message.ItemType = parent.Type;
                    message.StateParentId = parent.StateId;
                    message.StateParentName = parent.StateName;
                }

                else
                {
                    throw new ArgumentException("InvalidParentId");
                }

                // The item is built before the relation check, but nothing is stored unless that
                // check passes.
                var item = ConstructObject(message);

                // The relation type id must be one of those listed for the pair (parent type,
                // SCHEDULE); any other id, including 0, is rejected with InvalidRelationTypeId.
                if (iRelationType.List(parent.Type, RenlazaType.SCHEDULE).Find(x => x.Id.Equals(message.RelationTypeId)) != null)
                {
                    // Additional fields are optional; when present they are converted and appended
                    // to the item before Add so they are stored with it.
                    if (message.ListAdditionalField != null)
                    {
                        List<Renlaza.ASMS.Entities.FieldDataInfo> lstFields =
                        ConstructList.ConstructListAdditionalFields(
                            message.ListAdditionalField, null, null);
                        item.Additionals.AddRange(lstFields);
                    }
                    iItem.Add(item);
                    // Add is expected to fill item.Id; the parent link is created only for a
                    // positive id, using the parent id, the new id and the requested relation
                    // type.
                    if (item.Id > 0)
                    {
                        response.Id = item.Id;
                        iItem.AddItem(message.ParentId.Value, response.Id, message.RelationTypeId);
                    }
                }
                else
                {
                    throw new ArgumentException("InvalidRelationTypeId");
                }
                // Reassigned on every path, so a non-positive id from Add is returned as is and no
                // link exists for it.
                response.Id = item.Id;
                response.IdByProject = item.IdbyProject;
                return response;
            }
        }

        /// <summary>
        /// Clase Request del servicio
        /// </summary>
        [DataContract]
        public class Request : IRequest<Response>
        {
            /// <summary>
            /// Categoria
            /// </summary>
            [DataMember(Name = "categoryId")]
            public int? CategoryId { get; set; }

            /// <summary>
            /// Tipo de consola
            /// </summary>
            [DataMember(Name = "consoleType")]
            public string ConsoleType { get; set; }

            /// <summary>
            /// Obtiene o establece el tipo de consola que invoca el método.
            /// </summary>
            public RenlazaConsoleType _ConsoleType { get; set; }

            [DataMember(Name = "description")]
            public string Description { get; set; }

            [DataMember(Name = "endDate")]
            public long? EndDate { get; set; }

            [DataMember(Name = "groupId")]
            public int? GroupId { get; set; }

            /// <summary>
            /// Overwritten by the Handler with the parent's IdbyProject before it is used.
            /// </summary>
            [DataMember(Name = "idByProject")]
            public string IdByProject { get; set; }

            /// <summary>
            /// Overwritten by the Handler with the parent's type and saved in AddInt6.
            /// </summary>
            [DataMember(Name = "itemType"), Enumeration]
            public RenlazaType ItemType { get; set; }

            [DataMember(Name = "listAdditionalField")]
            public List<FieldData> ListAdditionalField { get; set; }

            [DataMember(Name = "modelId")]
            public int? ModelId { get; set; }

            /// <summary>
            /// Required in practice: null causes InvalidParentId.
            /// </summary>
            [DataMember(Name = "parentId")]
            public int? ParentId { get; set; }

            [DataMember(Name = "projectId")]
            public int? ProjectId { get; set; }

            [DataMember(Name = "reasonId")]
            public int? ReasonId { get; set; }

            /// <summary>
            /// Checked against the relation types allowed between the parent's type and SCHEDULE,
            /// then used for the parent-child link.
            /// </summary>
            [DataMember(Name = "relationTypeId")]
            public int RelationTypeId { get; set; }

            [DataMember(Name = "responsibleId")]
            public int? ResponsibleId { get; set; }

            [DataMember(Name = "serviceId")]
            public int? ServiceId { get; set; }

            [DataMember(Name = "startDate")]
            public long? StartDate { get; set; }

            [DataMember(Name = "estimatedInitialDate")]
            public long? EstimatedInitialDate { get; set; }

            [DataMember(Name = "estimatedFinalDate")]
            public long? EstimatedFinalDate { get; set; }

            [DataMember(Name = "realInitialDate")]
            public long? RealInitialDate { get; set; }

            [DataMember(Name = "realFinalDate")]
            public long? RealFinalDate { get; set; }

            [DataMember(Name = "stateId")]
            public int? StateId { get; set; }

            /// <summary>
            /// Has no DataMember, so it is not taken from the client; the Handler fills this and
            /// StateParentName from the parent.
            /// </summary>
            public int? StateParentId { get; set; }

            public string StateParentName { get; set; }

            [DataMember(Name = "subject")]
            public string Subject { get; set; }

            [DataMember(Name = "duration")]
            public int? Duration { get; set; }
        }

        /// <summary>
        /// Tipo retorno del servicio
        /// </summary>
        [DataContract]
        public class Response
        {
            /// <summary>
            /// Identificador del caso
            /// </summary>
            [DataMember(Name = "id")]
            public int Id { get; set; }

            /// <summary>
            /// Identificador del caso del proyecto
            /// </summary>
            [DataMember(Name = "idByProject")]
            public string IdByProject { get; set; }
        }
    }
}

using Renlaza.ASDK.Interfaces;
using Renlaza.ASMS.Business;
using Renlaza.Application.Services.Utils;
using static Renlaza.Application.Services.Utils.Generic;
using Renlaza.Common.Util;
using MediatR;
using System;
using System.Runtime.Serialization;
using System.Threading.Tasks;

namespace Renlaza.Application.Services.Task
{
    /// <summary>
    /// Commando para Obtener Datos de la tarea
    /// </summary>
    public static class GetCommand
    {
        /// <summary>
        /// Handler del Command
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Maps one work item into the response; fails with an exception when the id is
            /// unknown, so callers never see an empty response.
            /// </summary>
            public Response Handle(Request message)
            {
                var response = new Response();
                var serviceItems = Factory.Resolve<IItems>();

                // A null result is the only "not found" signal; the else branch turns it into an
                // ArgumentException with the key "TaskIdNotFound".
                var item = serviceItems.GetObject(message.Id);
                if (item != null)
                {
                    response.AuthorId = item.AuthorId;
                    response.AuthorName = item.AuthorName;
                    response.BackgroundColorRgb = item.BackgroundColorRgb;
                    response.CategoryId = item.CategoryId;
                    response.CategoryName = item.CategoryName;
                    response.Description = item.Description;
                    response.DescriptionNoHtml = item.DescriptionNoHtml;
                    response.Commentary = item.Commentary;
                    response.CommentaryNoHtml = item.CommentaryNoHtml;
                    // The generic item stores this task's dates in numbered extra fields: AddDate2
                    // is the end date, AddDate1 the start, AddDate3 and AddDate4 the real initial
                    // and final dates.
                    response.EndDate = Date.DateToLong(item.AddDate2);                                      
                    response.ForegroundColorRgb = item.ForegroundColorRgb;
                    response.GroupId = item.GroupId;
                    response.GroupName = item.GroupName;
                    response.Id = item.Id;
                    response.IdByProject = item.IdbyProject;
                    response.IsClosed = item.isClosed;
                    response.ItemType = item.Type;
                    response.ItemVersion = item.Rev;
                    response.ModelId = item.ModelId;
                    response.ModelName = item.ModelName;
                    response.OpenedDate = Date.DateToLong(item.OpenedDate);
                    // AddInt3 holds the parent item id and AddStr1 the parent's per-project id;
                    // they are copied separately, so one can be set without the other.
                    response.ParentId = item.AddInt3;
                    response.ParentIdByProject = item.AddStr1;
                    // A second lookup fetches the parent only to read its opened date; if that
                    // parent id no longer resolves, GetObject returns null and the date stays empty.
                    if (response.ParentId.HasValue)
                    {
                        var parent = serviceItems.GetObject(response.ParentId.Value);
                        if (parent != null)
                        {
                            response.ParentOpenedDate = Date.DateToLong(parent.OpenedDate);
                        }
                    }
                    // AddInt6 is the parent's item type as a number; it is parsed into RenlazaType
                    // and the enum name is passed through the label translator for the request
                    // language.
                    if (item.AddInt6.HasValue)
                    {
                        response.ParentItemTypeId = item.AddInt6;
                        // ParseEnum receives the number as text, so a value outside RenlazaType is
                        // rejected by the validator under the field name "ParentItemType".
                        response.ParentItemType = TranslateLabel.Translate(message.Language, Validator.ParseEnum<ASMS.Entities.RenlazaType>(item.AddInt6.ToString(), "ParentItemType").ToString());
                    }
                    response.ProjectId = item.ProjectId;
                    response.ProjectName = item.ProjectName;
                    response.RealFinalDate = Date.DateToLong(item.AddDate4);
                    response.RealInitialDate = Date.DateToLong(item.AddDate3); ;
                    response.ReasonId = item.ReasonId;
                    response.ReasonName = item.ReasonName;
                    response.ResponsibleId = item.ResponsibleId;
                    response.ResponsibleName = item.ResponsibleName;
                    response.ServiceId = item.ServiceId;
                    response.ServiceName = item.ServiceName;
                    response.StartDate = Date.DateToLong(item.AddDate1);
                    response.StateId = item.StateId;
                    response.StateName = item.StateName;
                    // AddInt8 and AddStr2 carry the state id and name the item had when it was
                    // created, kept apart from the current StateId and StateName.
                    response.StateIdWasCreated = item.AddInt8;
                    response.StateIdWasCreatedName = item.AddStr2;
                    response.Subject = item.Subject;
                    // Duration comes from AddInt1. EstimatedInitialDate and EstimatedFinalDate are
                    // never filled here, so they serialize as null.
                    response.Duration = item.AddInt1;
                }
                else
                {
                    throw new ArgumentException("TaskIdNotFound");
                }

                return response;
            }
        }

        /// <summary>
        /// Request que contiene lso parametos necesarios para la consulta
        /// </summary>
        [DataContract]
        public class Request : IRequest<Response>
        {
            /// <summary>
            /// Identificador de la tarea
            /// </summary>
            [DataMember(Name = "id")]
            public int Id { get; set; }

            /// <summary>
            /// Only used to translate the parent item type label; every other field is returned
            /// untranslated.
            /// </summary>
            [DataMember(Name = "language")]
            public Language Language { get; set; }
            
        }

        /// <summary>
        /// Clase que contiene la respuesta que retorna el request
        /// </summary>
        [DataContract]
        public class Response : Task
        { }

        /// <summary>
        /// Clase contiene los datos del servicio
        /// </summary>
        [DataContract]
        public class Task
        {
            /// <summary>
            /// Identificador del creador
            /// </summary>
            [DataMember(Name = "authorId")]
            public int? AuthorId { get; set; }

            /// <summary>
            /// Nombre del autor
            /// </summary>
            [DataMember(Name = "authorName")]
            public string AuthorName { get; set; }

            /// <summary>
            /// Codigo RGB color de fondo 
            /// </summary>
            [DataMember(Name = "backgroundColorRgb")]
            public string BackgroundColorRgb { get; set; }

            /// <summary>
            /// Identificador de la categoria
            /// </summary>
            [DataMember(Name = "categoryId")]
            public int? CategoryId { get; set; }

            /// <summary>
            /// Nombr de la categoria
            /// </summary>
            [DataMember(Name = "categoryName")]
            public string CategoryName { get; set; }

            /// <summary>
            /// Comentario
            /// </summary>
            [DataMember(Name = "commentary")]
            public string Commentary { get; set; }

            /// <summary>
            /// Comentario si html
            /// </summary>
            [DataMember(Name = "commentaryNoHtml")]
            public string CommentaryNoHtml { get; set; }

            /// <summary>
            /// Descripción del elemento
            /// </summary>
            [DataMember(Name = "description")]
            public string Description { get; set; }

            /// <summary>
            /// Descripción sin HTML del elemento
            /// </summary>
            [DataMember(Name = "descriptionNoHtml")]
            public string DescriptionNoHtml { get; set; }

            /// <summary>
            /// Duracion del servicio
            /// </summary>
            [DataMember(Name = "duration")]
            public int? Duration { get; set; }

            /// <summary>
            /// Fecha de fin
            /// </summary>
            [DataMember(Name = "finalDate")]
            public long? EndDate { get; set; }

            /// <summary>
            /// Codigo RGB color de frente
            /// </summary>
            [DataMember(Name = "foregroundColorRgb")]
            public string ForegroundColorRgb { get; set; }

            /// <summary>
            /// Identificador del grupo
            /// </summary>
            [DataMember(Name = "groupId")]
            public int? GroupId { get; set; }

            /// <summary>
            /// Nombre del grupo
            /// </summary>
            [DataMember(Name = "groupName")]
            public string GroupName { get; set; }

            /// <summary>
            /// Identificador de la tarea
            /// </summary>
            [DataMember(Name = "id")]
            public int Id { get; set; }

            /// <summary>
            /// identificador por proyecto
            /// </summary>
            [DataMember(Name = "idByProject")]
            public string IdByProject { get; set; }

            /// <summary>
            /// Tipo de Item
            /// </summary>
            [DataMember(Name = "itemType")]
            public ASMS.Entities.RenlazaType ItemType { get; set; }

            /// <summary>
            /// Versión del item
            /// </summary>
            [DataMember(Name = "itemVersion")]
            public int? ItemVersion { get; set; }
                        
            /// <summary>
            /// Indica si se encuentra cerrado 
            /// </summary>
            [DataMember(Name = "isClosed")]
            public bool IsClosed { get; set; }

            /// <summary>
            /// Identificador del modelo
            /// </summary>
            [DataMember(Name = "modelId")]
            public int? ModelId { get; set; }

            /// <summary>
            /// Nombre del modelo
            /// </summary>
            [DataMember(Name = "modelName")]
            public string ModelName { get; set; }

            /// <summary>
            /// Fecha de apertura
            /// </summary>
            [DataMember(Name = "openedDate")]
            public long? OpenedDate { get; set; }

            /// <summary>
            /// Identificador del elemento padre
            /// </summary>
            [DataMember(Name = "parentId")]
            public int? ParentId { get; set; }
            
            /// <summary>
            /// Identificador del elemento padre por proyecto
            /// </summary>
            [DataMember(Name = "parentIdByProject")]
            public string ParentIdByProject { get; set; }

            /// <summary>
            /// Tipo de elemento del padre
            /// </summary>
            [DataMember(Name = "parentItemType")]
            public string ParentItemType { get; set; }

            /// <summary>
            /// Identificador del elemento padre
            /// </summary>
            [DataMember(Name = "parentItemTypeId")]
            public int? ParentItemTypeId { get; set; }

            /// <summary>
            /// Fecha de apertura del elemento padre
            /// </summary>
            [DataMember(Name = "parentOpenedDate")]
            public long? ParentOpenedDate { get; set; }

            /// <summary>
            /// Identificador del proyecto
            /// </summary>
            [DataMember(Name = "projectId")]
            public int? ProjectId { get; set; }

            /// <summary>
            /// Nombre del proyecto
            /// </summary>
            [DataMember(Name = "projectName")]
            public string ProjectName { get; set; }

            /// <summary>
            /// Identificador del motivo
            /// </summary>
            [DataMember(Name = "reasonId")]
            public int? ReasonId { get; set; }

            /// <summary>
            /// Nombre del motivo
            /// </summary>
            [DataMember(Name = "reasonName")]
            public string ReasonName { get; set; }

            /// <summary>
            /// Identificador del responsable
            /// </summary>
            [DataMember(Name = "responsibleId")]
            public int? ResponsibleId { get; set; }

            /// <summary>
            /// Nombre del responsable 
            /// </summary>
            [DataMember(Name = "responsibleName")]
            public string ResponsibleName { get; set; }

            /// <summary>
            /// Identificador del servicio 
            /// </summary>
            [DataMember(Name = "serviceId")]
            public int? ServiceId { get; set; }

            /// <summary>
            /// Nombre del servicio
            /// </summary>
            [DataMember(Name = "serviceName")]
            public string ServiceName { get; set; }

            /// <summary>
            /// Fecha inicial
            /// </summary>
            [DataMember(Name = "initialDate")]
            public long? StartDate { get; set; }

            /// <summary>
            /// Identificador del estado
            /// </summary>
            [DataMember(Name = "stateId")]
            public int? StateId { get; set; }

            /// <summary>
            /// Nombre del estado
            /// </summary>
            [DataMember(Name = "stateName")]
            public string StateName { get; set; }

            /// <summary>
            /// Identificador del estado de la creación
            /// </summary>
            [DataMember(Name = "stateIdWasCreated")]
            public int? StateIdWasCreated { get; set; }

            /// <summary>
            /// Nombre del estado de creación
            /// </summary>
            [DataMember(Name = "stateIdWasCreatedName")]
            public string StateIdWasCreatedName { get; set; }

            /// <summary>
            /// Asunto
            /// </summary>
            [DataMember(Name = "subject")]
            public string Subject { get; set; }
                        
            /// <summary>
            /// Fecha inicial estimada
            /// </summary>
            [DataMember(Name = "estimatedInitialDate")]
            public long? EstimatedInitialDate { get; set; }

            /// <summary>
            /// Fecha final estimada
            /// </summary>
            [DataMember(Name = "estimatedFinalDate")]
            public long? EstimatedFinalDate { get; set; }
            
            /// <summary>
            /// Fecha inicial real
            /// </summary>
            [DataMember(Name = "realInitialDate")]
            public long? RealInitialDate { get; set; }
                        
            /// <summary>
            /// Fecha final real
            /// </summary>
            [DataMember(Name = "realFinalDate")]
            public long? RealFinalDate { get; set; }


        }
    }
}

using Renlaza.ASDK.Entities;
using Renlaza.ASDK.Interfaces;
using Renlaza.ASMS.Business;
using Renlaza.ASMS.Entities;
using Renlaza.Application.Services.Item;
using Renlaza.Application.Services.Utils;
using static Renlaza.Application.Services.Utils.Generic;
using Renlaza.Common.Configuration;
using Renlaza.Common.Entities;
using MediatR;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Renlaza.Application.Services.Task
{
    /// <summary>
    /// Comando para obtener la lista de items filtrados
    /// </summary>
    public static class GanttSearchListCommand
    {
        /// <summary>
        /// Construye la lista 
        /// </summary>
        /// <param name="listGant">Lista de items con sus tareas</param>
        /// <returns>Lista construida</returns>
        internal static List<Item> Construct(List<GanttListCommand.Item> listGant)
        {
            // Copies the Gantt item tree into the serializable output types, keeping the same
            // order.
            List<Item> list = new List<Item>();

            foreach (GanttListCommand.Item obj in listGant)
            {
                Item objSalida = new Item()
                {
                    GroupId = obj.GroupId,
                    Id = obj.Id,
                    IdByProject = obj.IdByProject,
                    ItemType = obj.ItemType,
                    ModelId = obj.ModelId,
                    ProjectId = obj.ProjectId,
                    ProjectName = obj.ProjectName,
                    StateId = obj.StateId,
                    StateName = obj.StateName
                };
                // Tasks stays null for items with no tasks, so clients see null, not an empty
                // list. obj.Tasks itself must not be null or Count throws.
                if (obj.Tasks.Count > 0)
                {
                    objSalida.Tasks = new List<Task>();
                    foreach (GanttListCommand.Task objTarea in obj.Tasks)
                    {
                        Task objNueva = new Task()
                        {
                            Duration = objTarea.Duration,
                            Enable = objTarea.Enable,
                            EstimatedFinalDate = objTarea.EstimatedFinalDate,
                            EstimatedInitialDate = objTarea.EstimatedInitialDate,
                            Id = objTarea.Id,
                            IdByProject = objTarea.IdByProject,
                            Name = objTarea.Name,
                            OrderTask = objTarea.OrderTask,
                            RealFinalDate = objTarea.RealFinalDate,
                            RealInitialDate = objTarea.RealInitialDate,
                            ResponsibleId = objTarea.ResponsibleId,
                            ResponsibleName = objTarea.ResponsibleName,
                            StateId = objTarea.StateId,
                            StateName = objTarea.StateName,
                            TemplateId = objTarea.TemplateId,
                        };
                        objSalida.Tasks.Add(objNueva);
                    }
                }

                list.Add(objSalida);
            }

            return list;
        }

        /// <summary>
        /// Manejador para el comando de la busqueda de acciones.
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Busca los items
            /// </summary>
            /// <param name="message">Request</param>
            /// <returns>Resultado de la busqueda</returns>
            public Response Handle(Request message)
            {
                // An empty response is returned with Count 0 and null Data when the search finds
                // nothing or the Gantt build gives no items.
                Response response = new Response();

                SearchInColumnCommand.Response result = null;
                SearchInColumnCommand.Handler handler = new SearchInColumnCommand.Handler();
                // The column search always runs with only the Task type; the types in the request
                // are not passed to it. Criteria and Projects must be non-null or Select throws.
                SearchInColumnCommand.Request request = new SearchInColumnCommand.Request()
                {
                    ColumnOrder = message.ColumnOrder,
                    Criteria = message.Criteria.Select(x => new SearchInColumnCommand.SearchCriteria()
                    {
                        FieldName = x.FieldName,
                        FieldValue = x.FieldValue,
                        Operator = x.Operator,
                        OperatorName = x.OperatorName,
                        OperatorValue = x.OperatorValue,
                        Type = x.Type,
                        Value = x.Value,
                        ValueName = x.ValueName
                    }).ToList(),
                    Language = message.Language,
                    PageSize = message.PageSize,
                    Projects = message.Projects.Select(x => new SearchInColumnCommand.Projects() { Project = x.Project }).ToList(),
                    Repository = message.Repository,
                    Search = message.Search,
                    StartIndex = message.StartIndex,
                    Types = new List<SearchInColumnCommand.Type>() { new SearchInColumnCommand.Type() { ItemType = RenlazaType.Task } }
                };

                // The requested item types go to the Gantt build instead; types stays null when
                // the request lists none, and message.Types must not be null.
                RenlazaType[] types = null;
                if (message.Types.Count > 0)
                {
                    types = new RenlazaType[message.Types.Count];
                    int index = 0;
                    foreach (GanttSearchListCommand.Type obj in message.Types)
                    {
                        types[index] = obj.ItemType;
                        index++;
                    }
                }

                result = handler.Handle(request);

                if (result.Count > 0)
                {
                    // Search rows are repacked into ItemInfo using generic slots: AddInt3 holds
                    // the parent id, AddInt1 the duration, AddInt4 the template id, AddDate1 and
                    // AddDate2 the start and end dates converted from long. Repository.Value
                    // throws when the request has no repository.
                    List<GanttListCommand.Item> listGant = GanttListCommand.Construct(result.Data.Select(x => new ItemInfo()
                    {
                        GroupId = x.GroupId,
                        Id = x.Id,
                        IdbyProject = x.IdByProject,
                        ModelId = x.ModelId,
                        ProjectId = x.ProjectId,
                        ProjectName = x.ProjectName,
                        StateId = x.StateId,
                        StateName = x.StateName,
                        Type = x.ItemType,
                        TypeName = x.ItemTypeName,
                        AddInt3 = x.ParentId,
                        ResponsibleId = x.ResponsibleId,
                        ResponsibleName = x.ResponsibleName,
                        Subject = x.Subject,
                        AddInt1 = x.Duration,
                        AddDate1 = Date.LongToDateTime(x.InitialDate),
                        AddDate2 = Date.LongToDateTime(x.FinalDate),
                        AddInt4 = x.TemplateId
                    }).ToList(), types, message.ViewId, message.Repository.Value);
                    
                    if (listGant.Count > 0)
                    {
                        response.Data = Construct(listGant);
                        response.Count = response.Data.Count;
                        // TotalPage is set to the item count, the same as Count: for 7 items both
                        // are 7, not a number of pages.
                        response.TotalPage = response.Data.Count;
                    }
                }

                return response;
            }
        }

        /// <summary>
        /// Datos de entrada para la busqueda
        /// </summary>
        [DataContract]
        public class Request : BasicSearchInfo, IRequest<Response>
        {
            /// <summary>
            /// Criterios de busqueda.
            /// </summary>
            [DataMember(Name = "criteria")]
            public List<SearchCriteria> Criteria { get; set; }

            /// <summary>
            /// Lista de proyectos a buscar.
            /// </summary>
            [DataMember(Name = "projects")]
            public List<Projects> Projects { get; set; }

            /// <summary>
            /// Tipo de item a buscar.
            /// </summary>
            [DataMember(Name = "types")]
            public List<Type> Types { get; set; }
            
            /// <summary>
            /// Idioma.
            /// </summary>
            [DataMember(Name = "language")]      
            public Language Language { get; set; }

            /// <summary>
            /// Identificador de la vista.
            /// </summary>
            [DataMember(Name = "viewId")]
            public int ViewId { get; set; }

            /// <summary>
            /// Repositorio.
            /// </summary>
            [DataMember(Name = "repository")]
            public RepositoryType? Repository { get; set; }
        }

        /// <summary>
        /// Respuesta de datos de la busqueda de acciones.
        /// </summary>
        [DataContract]
        public class Response : ListDataInfo<Item>
        {
            /// <summary>
            /// Total de paginas.
            /// </summary>
            [DataMember(Name = "totalPage")]
            public int TotalPage { get; set; }
        }

        /// <summary>
        /// Entidad proyecto
        /// </summary>
        [DataContract]
        public class Projects
        {
            /// <summary>
            /// Identificador del proyecto.
            /// </summary>
            [DataMember(Name = "project")]
            public int? Project { get; set; }
        }

        /// <summary>
        /// Entidad tipo de item
        /// </summary>
        [DataContract]
        public class Type
        {
            /// <summary>
            /// Tipo del item.
            /// </summary>
            [DataMember(Name = "itemType")]
            public RenlazaType ItemType { get; set; }
        }

        /// <summary>
        /// Criterio de busqueda.
        /// </summary>
        [DataContract]
        public class SearchCriteria
        {
            /// <summary>
            /// Nombre campo del criterio de busqueda.
            /// </summary>
            [DataMember(Name = "fieldName")]
            public string FieldName { get; set; }

            /// <summary>
            /// Valor campo del criterio de busqueda.
            /// </summary>
            [DataMember(Name = "fieldValue")]
            public string FieldValue { get; set; }

            /// <summary>
            /// Operador logico de busqueda.
            /// </summary>
            [DataMember(Name = "logicOperator")]
            public LogicOperator? Operator { get; set; }

            /// <summary>
            /// Nombre del operador logico de busqueda.
            /// </summary>
            [DataMember(Name = "operatorName")]
            public string OperatorName { get; set; }

            /// <summary>
            /// Valor del operador logico de busqueda.
            /// </summary>
            [DataMember(Name = "operatorValue")]
            public string OperatorValue { get; set; }

            /// <summary>
            /// Tipo de campo de busqueda.
            /// </summary>
            [DataMember(Name = "type")]
            public FieldType Type { get; set; }

            /// <summary>
            /// Valor de busqueda.
            /// </summary>
            [DataMember(Name = "value")]
            public string Value { get; set; }

            /// <summary>
            /// Nombre del valor de busqueda.
            /// </summary>
            [DataMember(Name = "valueName")]
            public string ValueName { get; set; }
        }

        /// <summary>
        /// Item con sus tareas
        /// </summary>
        [DataContract]
        public class Item
        {
            /// <summary>
            /// Obtiene o establece el grupo del item.
            /// </summary>
            [DataMember(Name = "groupId")]
            public int? GroupId { get; set; }

            /// <summary>
            /// Obtiene o establece el identificador del item.
            /// </summary>
            [DataMember(Name = "id")]
            public int Id { get; set; }

            /// <summary>
            /// Obtiene o establece el consecutivo del item
            /// </summary>
            [DataMember(Name = "idByProject")]
            public string IdByProject { get; set; }

            /// <summary>
            /// Obtiene o establece el tipo de item.
            /// </summary>
            [DataMember(Name = "itemType")]
            public RenlazaType ItemType { get; set; }

            /// <summary>
            /// Obtiene o establece Modelo
            /// </summary>
            [DataMember(Name = "modelId")]
            public int? ModelId { get; set; }

            /// <summary>
            /// Obtiene o establece el identificador del proyecto.
            /// </summary>
            [DataMember(Name = "projectId")]
            public int? ProjectId { get; set; }

            /// <summary>
            /// Obtiene o establece el nombre del proyecto
            /// </summary>
            [DataMember(Name = "projectName")]
            public string ProjectName { get; set; }

            /// <summary>
            /// Obtiene o establece el estado del item
            /// </summary>
            [DataMember(Name = "stateId")]
            public int? StateId { get; set; }

            /// <summary>
            /// Obtiene o establece el nombre del estado
            /// </summary>
            [DataMember(Name = "stateName")]
            public string StateName { get; set; }

            /// <summary>
            /// Obtiene o establece la lista de tareas
            /// </summary>
            [DataMember(Name = "tasks")]
            public List<Task> Tasks { get; set; }
        }

        /// <summary>
        /// Datos de la tarea.
        /// </summary>
        [DataContract]
        public class Task
        {
            /// <summary>
            /// Obtiene o establece la duración de la acción.
            /// </summary>
            [DataMember(Name = "duration")]
            public int? Duration { get; set; }

            /// <summary>
            /// Obtiene o establece el enable de la plantilla.
            /// </summary>
            [DataMember(Name = "enable")]
            public bool Enable { get; set; }

            /// <summary>
            /// Obtiene o establece el Id de la acción.
            /// </summary>
            [DataMember(Name = "id")]
            public int? Id { get; set; }

            /// <summary>
            /// Obtiene o establece el Id de la acción en el proyecto.
            /// </summary>
            [DataMember(Name = "idByProject")]
            public string IdByProject { get; set; }
           
            /// <summary>
            /// Obtiene o establece la fecha inicial estimada de la acción.
            /// </summary>
            [DataMember(Name = "estimatedInitialDate")]
            public long? EstimatedInitialDate { get; set; }

            /// <summary>
            /// Obtiene o establece la fecha final estimada de la acción.
            /// </summary>
            [DataMember(Name = "estimatedFinalDate")]
            public long? EstimatedFinalDate { get; set; }

            /// <summary>
            /// Obtiene o establece la fecha inicial real de la acción.
            /// </summary>
            [DataMember(Name = "realInitialDate")]
            public long? RealInitialDate { get; set; }

            /// <summary>
            /// Obtiene o establece la fecha final real de la acción.
            /// </summary>
            [DataMember(Name = "realFinalDate")]
            public long? RealFinalDate { get; set; }

            /// <summary>
            /// Obtiene o establece el nombre de la acción.
            /// </summary>
            [DataMember(Name = "name")]
            public string Name { get; set; }
                        
            /// <summary>
            /// Obtiene o establece el orden de la acción.
            /// </summary>
            [DataMember(Name = "orderTask")]
            public int? OrderTask { get; set; }

            /// <summary>
            /// Obtiene o establece el responsable.
            /// </summary>
            [DataMember(Name = "responsibleId")]
            public int? ResponsibleId { get; set; }

            /// <summary>
            /// Obtiene o establece el nombre del responsable.
            /// </summary>
            [DataMember(Name = "responsibleName")]
            public string ResponsibleName { get; set; }

            /// <summary>
            /// Obtiene o establece el estado de la acción.
            /// </summary>
            [DataMember(Name = "stateId")]
            public int? StateId { get; set; }

            /// <summary>
            /// Obtiene o establece el nombre del estado
            /// </summary>
            [DataMember(Name = "stateName")]
            public string StateName { get; set; }

            /// <summary>
            /// Obtiene o establece la plantilla de la tarea
            /// </summary>
            [DataMember(Name = "templateId")]
            public int? TemplateId { get; set; }            
        }       
    }
}

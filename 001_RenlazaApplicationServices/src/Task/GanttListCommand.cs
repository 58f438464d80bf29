using Renlaza.ASDK.Entities;
using Renlaza.ASDK.Interfaces;
using Renlaza.ASMS.Business;
using Renlaza.ASMS.Entities;
using Renlaza.ASMS.Interfaces;
using Renlaza.Application.Services.Entities;
using Renlaza.Application.Services.Utils;
using static Renlaza.Application.Services.Utils.Generic;
using Renlaza.Common.Entities;
using Renlaza.Common.Security;
using Renlaza.Common.Util;
using MediatR;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using ItemInfo = Renlaza.ASDK.Entities.ItemInfo;
using ApprovalInfo = Renlaza.ASMS.Entities.ApprovalInfo;
using SortDirectionCode = Renlaza.ASMS.Entities.SortDirectionCode;

namespace Renlaza.Application.Services.Task
{
    /// <summary>
    /// GanttListCommand
    /// </summary>
    public static class GanttListCommand
    {
        #region Metodo que construye la lista

        /// <summary>
        /// Construct
        /// </summary>
        /// <param name="listTasks"></param>
        /// <param name="types"></param>
        /// <param name="viewId"></param>
        /// <param name="repository"></param>
        /// <returns></returns>
        internal static List<Item> Construct(List<ItemInfo> listTasks, RenlazaType[] types, int viewId, RepositoryType repository)
        {
            // Instancio la session del business
            var businessItems = Factory.Resolve<IItems>();
            var businessTask = Factory.Resolve<ITask>();
            var businessStatus = Factory.Resolve<IStatus>();

            var listItems = new List<Item>();

            //Se obtiene una lista de casos, elementos, problemas, cambios o llamadas, y se les asigna las tareas que pertenecen a este
            var groupedByItem = listTasks.GroupBy(x => x.AddInt3.Value).ToList();
            // Variable que almacena los datos de la Task
            Task itemTask = null;
            bool validateEditTask = PermissionValidator.Validate("Edit_Task");
            bool validateEditOtherTask = false;
            var listTypes = types?.ToList() ?? new List<RenlazaType>();
            foreach (var item in groupedByItem)
            {
                var itemInfo = businessItems.GetObject(item.Key);

                if (itemInfo != null)
                {
                    //Se obtienen la informacion de los estados por modelo
                    var listStatusbyModel = businessTask.ListStatusbyModel(itemInfo.ModelId.Value);
                    var projectType = listTypes.Find(x => x.Equals(itemInfo.Type));
                    if (types == null || projectType.Equals(itemInfo.Type))
                    {
                        //Creo el item de gestion de actividades
                        var currentItem = new Item
                        {
                            GroupId = itemInfo.GroupId,
                            Id = itemInfo.Id,
                            IdByProject = itemInfo.IdbyProject,
                            ItemType = itemInfo.Type,
                            ModelId = itemInfo.ModelId,
                            ProjectId = itemInfo.ProjectId,
                            ProjectName = itemInfo.ProjectName,
                            StateId = itemInfo.StateId,
                            StateName = itemInfo.StateName,
                            Tasks = new List<Task>(),
                        };

                        var tasksbyItem = new List<ItemInfo>();

                        tasksbyItem = businessItems.ListbyParent(currentItem.Id, RenlazaType.Task, repository).OrderBy(x => x.Id).ToList();
                        int order = 1;
                        int stateIdInitial = 0;
                        string stateName = string.Empty;

                        switch (itemInfo.Type)
                        {
                            case RenlazaType.Incident:
                                validateEditOtherTask = PermissionValidator.Validate("Edit_Another_Users_Incident_Tasks");
                                break;
                            case RenlazaType.Problem:
                                validateEditOtherTask = PermissionValidator.Validate("Edit_Another_Users_Problem_Tasks");
                                break;
                            case RenlazaType.Change:
                                validateEditOtherTask = PermissionValidator.Validate("Edit_Another_Users_Change_Tasks");
                                break;
                            case RenlazaType.ServiceCall:
                                validateEditOtherTask = PermissionValidator.Validate("Edit_Another_Users_ServiceCall_Tasks");
                                break;
                            case RenlazaType.Release:
                                validateEditOtherTask = PermissionValidator.Validate("Edit_Another_Users_Release_Tasks");
                                break;
                        }
                        var listTasks1 = tasksbyItem.ToList();
                        foreach (var task in listTasks1)
                        {
                            //Obtengo la relacion Tarea-Estado basado en el Id de la Tarea
                            var taskStatus = listStatusbyModel.Where(x => x.TaskId.Equals(task.AddInt4) && x.Depend.Equals(true)).ToList();
                            // Obtengo los estados por el modelo de la tarea en el cual el depende sea igua a true
                            if ((taskStatus == null || taskStatus.Count.Equals(0)))
                            {
                                //Como no hay estados parametrizados, se obtiene el estado por defecto del modelo para asignarse a la tarea
                                var defaultStatus = businessStatus.ListInitialbyModel(itemInfo.Type, itemInfo.ModelId.Value).FirstOrDefault();
                                stateIdInitial = defaultStatus.Id;
                                stateName = defaultStatus.Name;
                            }
                            else
                            {
                                var intialStatus = taskStatus.FirstOrDefault();
                                stateIdInitial = intialStatus.StatusId;
                                stateName = intialStatus.StatusName;
                            }

                            itemTask = new Task
                            {
                                Duration = task.AddInt1,
                                Id = task.Id,
                                IdByProject = task.IdbyProject,
                                EstimatedInitialDate = task.AddDate1.HasValue ? Date.DateToLong(task.AddDate1) : (long?)null, // Fecha de inicio estimada
                                EstimatedFinalDate = task.AddDate2.HasValue ? Date.DateToLong(task.AddDate2) : (long?)null,// Fecha de fin de vigencia estimada
                                RealInitialDate = task.AddDate3.HasValue ? Date.DateToLong(task.AddDate3) : (long?)null,// Fecha de inicio real
                                RealFinalDate = task.AddDate4.HasValue ? Date.DateToLong(task.AddDate4) : (long?)null,// Fecha de fin de vigencia real
                                Name = task.Subject, // Nombre de la tarea
                                ResponsibleId = task.ResponsibleId, // Id del responsable de la tarea
                                ResponsibleName = task.ResponsibleName,
                                StateId = task.StateId, // Id del estado actual de la tarea
                                StateName = task.StateName, // Nombre del estado actual de la tarea
                                StateIdWasCreated = stateIdInitial, // Estado inicial por defecto es PENDIENTE
                                StateIdWasCreatedName = stateName, // Estado inicial por defecto es PENDIENTE
                                StateIsFinal = task.isClosed, //Indica si la tarea la puede editar o no
                                TemplateId = task.AddInt4, // Nos indica si tiene o no plantilla de tarea
                                OrderTask = order++
                            };

                            if (!itemTask.TemplateId.HasValue)
                            {
                                itemTask.StateIdWasCreated = task.AddInt8; // Estado inicial por defecto es PENDIENTE
                                itemTask.StateIdWasCreatedName = task.AddStr2; // Estado inicial por defecto es PENDIENTE
                            }

                            //se normaliza el tema de los permisos es necesario validar si estoy en la vista de Gestion de actividades por usuario o filtrando por proyecto
                            if (viewId.Equals(-1) && itemTask.ResponsibleId.Equals(RenlazaPrincipal.Current.RenlazaIdentity.Id))
                            {
                                //En este caso estoy en mi gestion de actividades y solo podre editar enabled Mis tareas para poder cambiar de estado a las tareas del item
                                itemTask.Enable = true;
                            }
                            else if (validateEditTask && validateEditOtherTask)
                            {
                                //Este bloque esta asignado para monstrar el enabled en un proyecto en el cual puedo ver el enabled de todas las tareas que aparecen en el mismo y si tambien tengo asignado los permisos necesarios para editar tareas de otros usuarios
                                itemTask.Enable = true;
                            }

                            // Añado a la lista tasks la tarea que procesé anteriormente
                            currentItem.Tasks.Add(itemTask);
                        }
                        listItems.Add(currentItem);
                    }
                }
            }
            return listItems;
        }

        #endregion Metodo que construye la lista

        #region Handler

        /// <summary>
        /// Handler
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            #region IRequestHandler Members

            /// <summary>
            /// Devuelve la data
            /// </summary>
            /// <param name="message">Peticion solicitada</param>
            /// <returns></returns>
            public Response Handle(Request message)
            {
                Response response = new Response();
                var listItems = new List<ItemInfo>();
                // Instancio la session del business
                IItems businessItems = Factory.Resolve<IItems>();

                if (string.IsNullOrEmpty(message.Repository))
                {
                    message._Repository = RepositoryType.Report;
                }

                int[] projects = null;
                RenlazaType[] types = null;
                RenlazaType[] searchTypes = new RenlazaType[] { RenlazaType.Task };

                // Paginador
                PageInfo pagin = new PageInfo
                {
                    StartIndex = message.StartIndex * message.PageSize,
                    PageSize = message.PageSize,
                    OrderBy = message.ColumnOrder.First().ToString().ToUpper() + message.ColumnOrder.Substring(1),
                    Direction = Validator.ParseEnum<SortDirectionCode>(message.OrderType, "orderType")
                };

                switch (pagin.OrderBy)
                {
                    case "ItemTypeName":
                    case "ItemType":
                        pagin.OrderBy = "Type";
                        break;
                }

                // Tipos
                if (message.Types.Count > 0)
                {
                    types = new RenlazaType[message.Types.Count];
                    int i = 0;
                    foreach (Type type in message.Types)
                    {
                        types[i] = type.ItemType;
                        i++;
                    }
                }

                // Proyecto
                if (message.Projects.Count > 0)
                {
                    projects = new int[message.Projects.Count];
                    int i = 0;
                    foreach (Projects project in message.Projects)
                    {
                        projects[i] = project.Project.Value;
                        i++;
                    }

                }

                // Criterios
                List<SearchCondition> conditions = new List<SearchCondition>();
                if (message.Criteria != null && message.Criteria.Count > 0)
                {
                    foreach (SearchCriteria item in message.Criteria)
                    {
                        SearchCondition condition = new SearchCondition
                        {
                            FieldName = item.FieldName,
                            FieldValue = item.FieldValue,
                            OperatorName = item.OperatorName,
                            OperatorValue = item.OperatorValue
                        };

                        switch (item.Type)
                        {
                            case FieldType.String:
                            case FieldType.MultiString:
                                if (!(string.IsNullOrEmpty(item.Value)))
                                {
                                    condition.Value = $"\"{item.Value.Replace("\"", "\"\"")}\"";
                                    condition.ValueName = item.ValueName;
                                }
                                break;
                            case FieldType.Date:
                                if (!(string.IsNullOrEmpty(item.Value)))
                                {
                                    if (condition.OperatorName.Equals(">="))
                                    {
                                        condition.OperatorName = ">";
                                        condition.OperatorValue = ">";
                                    }
                                    if (condition.OperatorName.Equals("<="))
                                    {
                                        condition.OperatorValue = "<";
                                        condition.OperatorName = "<";
                                    }
                                    DateTime? date = Date.LongToDateTime(Convert.ToInt64(item.Value));
                                    condition.Value = $"DateTime.Parse(\"{date.ToString()}\")";
                                }
                                break;
                            case FieldType.ItemStatus:
                            case FieldType.Boolean:
                            case FieldType.Integer:
                            case FieldType.Relationship:
                                if (!(string.IsNullOrEmpty(item.Value)))
                                {
                                    condition.Value = item.Value;
                                    condition.ValueName = item.ValueName;
                                }
                                break;
                            case FieldType.AttachedFile:
                                if (!(string.IsNullOrEmpty(item.Value)))
                                {
                                    condition.Value = item.Value;
                                }
                                break;
                        }
                        if (condition.FieldValue.ToUpper().Equals($"STATEID"))
                        {
                            var isClosed = true;
                            message._Repository = isClosed ? RepositoryType.Reminder : RepositoryType.Report;
                            condition.FieldName = item.FieldValue;
                            condition.FieldValue = item.FieldName;
                            condition.Value = item.ValueName;
                            condition.ValueName = item.Value;
                        }

                        conditions.Add(condition);
                    }
                    if (message.ViewId != 0)
                    {
                        listItems = businessItems.ViewBasic(message.ViewId, conditions, projects, searchTypes, pagin, message._Repository);
                    }
                    else
                    {
                        listItems = businessItems.Search(conditions, projects, searchTypes, pagin, message._Repository);
                    }
                }
                else if (!string.IsNullOrEmpty(message.FilterText))
                {
                    // Obtener data normal
                    listItems = businessItems.Search(message.FilterText, projects, searchTypes, pagin, message._Repository);
                }
                else if (message.ViewId != 0)
                {
                    if (message.ViewId.Equals(-3))
                    {
                        message._Repository = RepositoryType.Statistics;
                    }
                    if (message.ViewId.Equals(-5))
                    {
                        RenlazaType[] approvalTypes = new RenlazaType[] { RenlazaType.Change, RenlazaType.Release, RenlazaType.ServiceCall };
                        var businessModel = Factory.Resolve<IModel>();
                        var businessApprovals = Factory.Resolve<IApprovals>();
                        List<ApprovalInfo> modelsApprovals = null;
                        List<ApprovalInfo> appovalsList = new List<ApprovalInfo>();
                        foreach (RenlazaType type in approvalTypes)
                        {
                            foreach (ModelInfo model in businessModel.ListbyType(type))
                            {
                                modelsApprovals = businessApprovals.ListbyModel(type, model.Id);
                                if (modelsApprovals.Count > 0)
                                {
                                    appovalsList.AddRange(modelsApprovals);
                                }
                            }
                        }
                        //Creo un objeto de tipo condition
                        var conditionList = new List<SearchCondition>();
                        var listItemInfo = new List<ItemInfo>();

                        foreach (var ap in appovalsList)
                        {
                            var condition = new SearchCondition()
                            {
                                FieldName = "StateId",
                                FieldValue = "StateId",
                                Value = $"{ap.StatusId}",
                                ValueName = $"{ap.StatusId}",
                                OperatorValue = "==",
                                OperatorName = "="
                            };

                            conditionList.Add(condition);
                            listItems = businessItems.Search(conditionList, projects, approvalTypes, null, RepositoryType.Report);
                            if (listItems.Count > 0)
                            {
                                listItemInfo.AddRange(listItems);
                                listItems = new List<ItemInfo>();
                            }
                            conditionList.Remove(condition);
                        }
                        listItems = listItemInfo;
                    }

                    if (!message.ViewId.Equals(-5))
                    {
                        listItems = businessItems.ViewBasic(message.ViewId, null, projects, searchTypes, pagin, message._Repository);
                    }
                }
                if (listItems.Count > 0)
                {
                    // Construir el resultado u objeto de la consulta
                    response.Data = Construct(listItems.OrderBy(x => x.AddInt3.Value).ToList(), types, message.ViewId, message._Repository);
                    response.TotalPage = response.Data.Count;
                }
                else
                {
                    response.TotalPage = 0;
                }

                // Total de registros
                response.Count = pagin.Count;

                // Resultados
                return response;
            }

            #endregion IRequestHandler Members
        }

        #endregion Handler

        #region Request

        /// <summary>
        /// Request
        /// </summary>
        [DataContract]
        public class Request : BasicSearchInfo, IRequest<Response>
        {
            #region Atributos

            /// <summary>
            /// Criterios
            /// </summary>
            [DataMember(Name = "criteria")]
            public List<SearchCriteria> Criteria { get; set; }

            /// <summary>
            /// Texto a filtrar
            /// </summary>
            [DataMember(Name = "filterText")]
            public string FilterText { get; set; }

            /// <summary>
            /// Proyectos
            /// </summary>
            [DataMember(Name = "projects")]
            public List<Projects> Projects { get; set; }

            /// <summary>
            /// Tipo de Item
            /// </summary>
            [DataMember(Name = "types")]
            public List<Type> Types { get; set; }

            /// <summary>
            /// Filtro vista
            /// </summary>
            [DataMember(Name = "viewId")]
            public int ViewId { get; set; }

            /// <summary>
            /// Representa el lenguage del usuario
            /// </summary>
            [DataMember(Name = "language")]
            public string Language { get; set; }

            /// <summary>
            /// Lenguaje
            /// </summary>
            [Enumeration]
            public Language _Language { get; set; }

            /// <summary>
            /// Representa el origen de los datos
            /// </summary>
            [DataMember(Name = "repository")]
            public string Repository { get; set; }

            /// <summary>
            /// Repository
            /// </summary>
            [DataMember]
            [Enumeration]
            public RepositoryType _Repository { get; set; }

            #endregion Atributos
        }

        #endregion Request

        #region Projects

        /// <summary>
        /// Projects
        /// </summary>
        [DataContract]
        public class Projects
        {
            /// <summary>
            /// Type
            /// </summary>
            [DataMember(Name = "project")]
            public int? Project { get; set; }
        }

        #endregion Projects

        #region Type

        /// <summary>
        /// Type
        /// </summary>
        [DataContract]
        public class Type
        {
            /// <summary>
            /// Type
            /// </summary>
            [DataMember(Name = "itemType")]
            public RenlazaType ItemType { get; set; }
        }

        #endregion Type

        #region Response

        /// <summary>
        /// Response
        /// </summary>
        [DataContract]
        public class Response : ListDataInfo<Item>
        {
            /// <summary>
            /// Numero total de paginas
            /// </summary>
            [DataMember(Name = "totalPage")]
            public int TotalPage { get; set; }
        }

        #endregion Response

        #region Item

        /// <summary>
        /// Item
        /// </summary>
        [DataContract]
        public class Item
        {
            /// <summary>
            /// Id del grupo
            /// </summary>
            [DataMember(Name = "groupId")]
            public int? GroupId { get; set; }
            /// <summary>
            /// Id del requerimiento
            /// </summary>
            [DataMember(Name = "id")]
            public int Id { get; set; }

            /// <summary>
            /// IdbyProject
            /// </summary>
            [DataMember(Name = "idByProject")]
            public string IdByProject { get; set; }

            /// <summary>
            /// Tipo de item
            /// </summary>
            [DataMember(Name = "itemType")]
            public RenlazaType ItemType { get; set; }

            /// <summary>
            /// Modelo del requerimiento
            /// </summary>
            [DataMember(Name = "modelId")]
            public int? ModelId { get; set; }

            /// <summary>
            /// Id del Proyecto
            /// </summary>
            [DataMember(Name = "projectId")]
            public int? ProjectId { get; set; }

            /// <summary>
            /// Nombre del Proyecto
            /// </summary>
            [DataMember(Name = "projectName")]
            public string ProjectName { get; set; }

            /// <summary>
            /// Id del estado actual del requerimiento
            /// </summary>
            [DataMember(Name = "stateId")]
            public int? StateId { get; set; }

            /// <summary>
            /// estado actual del Tarea
            /// </summary>
            [DataMember(Name = "stateName")]
            public string StateName { get; set; }

            /// <summary>
            /// Tareas
            /// </summary>
            [DataMember(Name = "tasks")]
            public List<Task> Tasks { get; set; }
        }

        #endregion Item

        #region Task

        /// <summary>
        /// Task
        /// </summary>
        [DataContract]
        public class Task
        {
            /// <summary>
            /// AddInt1 => Duracion estimada en horas
            /// </summary>
            [DataMember(Name = "duration")]
            public int? Duration { get; set; }

            /// <summary>
            /// Indica si el usuario puede editar o no la tarea
            /// </summary>
            [DataMember(Name = "enable")]
            public bool Enable { get; set; }

            /// <summary>
            /// Id
            /// </summary>
            [DataMember(Name = "id")]
            public int? Id { get; set; }

            /// <summary>
            /// IdByProject
            /// </summary>
            [DataMember(Name = "idByProject")]
            public string IdByProject { get; set; }

            /// <summary>
            /// AddDate1 => Fecha de inicio estimada
            /// </summary>
            [DataMember(Name = "estimatedInitialDate")]
            public long? EstimatedInitialDate { get; set; }

            /// <summary>
            /// AddDate2 => Fecha de fin de vigencia estimada
            /// </summary>
            [DataMember(Name = "estimatedFinalDate")]
            public long? EstimatedFinalDate { get; set; }

            /// <summary>
            /// AddDate3 => Fecha de inicio real
            /// </summary>
            [DataMember(Name = "realInitialDate")]
            public long? RealInitialDate { get; set; }

            /// <summary>
            /// AddDate4 => Fecha de fin de vigencia real
            /// </summary>
            [DataMember(Name = "realFinalDate")]
            public long? RealFinalDate { get; set; }

            /// <summary>
            /// Subject => Nombre de la tarea
            /// </summary>
            [DataMember(Name = "name")]
            public string Name { get; set; }

            /// <summary>
            /// Orden de la tarea en el grid
            /// </summary>
            [DataMember(Name = "orderTask")]
            public int? OrderTask { get; set; }

            /// <summary>
            /// ResponsibleId => Id del responsable de la tarea
            /// </summary>
            [DataMember(Name = "responsibleId")]
            public int? ResponsibleId { get; set; }

            /// <summary>
            /// Nombre del responsable
            /// </summary>
            [DataMember(Name = "responsibleName")]
            public string ResponsibleName { get; set; }

            /// <summary>
            /// StateId => Id del estado actual de la tarea
            /// </summary>
            [DataMember(Name = "stateId")]
            public int? StateId { get; set; }

            /// <summary>
            /// StateName => Nombre del estado actual de la tarea
            /// </summary>
            [DataMember(Name = "stateName")]
            public string StateName { get; set; }

            /// <summary>
            /// AddInt8 => Estado creado Id
            /// </summary>
            [DataMember(Name = "stateIdWasCreated")]
            public int? StateIdWasCreated { get; set; }

            /// <summary>
            /// AddInt8 => Estado creado nombre
            /// </summary>
            [DataMember(Name = "stateIdWasCreatedName")]
            public string StateIdWasCreatedName { get; set; }

            /// <summary>
            /// isClosed => Indica si la tarea la puede editar o no
            /// </summary>
            [DataMember(Name = "stateIsFinal")]
            public bool? StateIsFinal { get; set; }

            /// <summary>
            /// AddInt4 => Nos indica si tiene o no tarea, si es null no tiene
            /// </summary>
            [DataMember(Name = "templateId")]
            public int? TemplateId { get; set; }
        }

        #endregion Task
    }
}

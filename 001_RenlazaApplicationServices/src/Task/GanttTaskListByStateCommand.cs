namespace Renlaza.Application.Services.Task
{
    using System;
    using System.Runtime.Serialization;
    using MediatR;
    using Renlaza.ASDK.Interfaces;
    using Renlaza.ASDK.Entities;
    using Renlaza.ASMS.Entities;
    using Renlaza.ASMS.Business;
    using Renlaza.ASMS.Interfaces;
    using Renlaza.Application.Services.Utils;
    using Renlaza.Common.Entities;
    using Renlaza.Common;
    using System.Collections.Generic;
    using System.Linq;


    /// <summary>
    /// Groups the request, handler and serialized task types for the Gantt task list query, with
    /// the builder they share.
    /// </summary>
    public static class GanttTaskListByStateCommand
    {
        /// <summary>
        /// Constructs the specified model identifier.
        /// </summary>
        /// <param name="modelId">The model identifier.</param>
        /// <param name="stateId">The state identifier.</param>
        /// <param name="itemState">State of the item.</param>
        /// <param name="listRelated">The list related.</param>
        /// <returns></returns>
        internal static List<Task> Construct(int modelId, int stateId, int? itemState, List<ItemInfo> listRelated)
        {
            const bool verdadero = true;
            IItems itemsControl = Factory.Resolve<IItems>();
            IStatus statusControl = Factory.Resolve<IStatus>();
            ITask taskControl = Factory.Resolve<ITask>();

            List<Task> result = new List<Task>();

            // Current state: tasks are the item's child records with their own dates, owner and
            // state. Any other state: tasks are the model's template tasks linked to that state.
            // itemState must have a value here, because its Value is read.
            if (stateId.Equals(itemState.Value))
            {
                int indexTotal = 0;
                int indexGroup = 0;
                bool isFirstGrup = false;
                foreach (ItemInfo info in listRelated)
                {
                    // The full record is loaded by id because duration, the four dates and the
                    // template id come from its additional fields. Name, owner and state come from
                    // the list entry itself.
                    ItemInfo itemInfo = itemsControl.GetObject(info.Id);
                    // Each child record must have a state, because StateId.Value is read to fetch
                    // whether that state is final.
                    StatusInfo statusInfo = statusControl.GetObject(info.StateId.Value);

                    Task task = new Task
                    {
                        Block = null,
                        Depend = null,
                        Duration = itemInfo.AddInt1,
                        Id = info.Id,
                        IdByProject = itemInfo.IdbyProject,
                        EstimatedInitialDate = itemInfo.AddDate1.HasValue ? Date.DateToLong(itemInfo.AddDate1) : (long?)null,
                        EstimatedFinalDate = itemInfo.AddDate2.HasValue ? Date.DateToLong(itemInfo.AddDate2) : (long?)null,
                        RealInitialDate = itemInfo.AddDate3.HasValue ? Date.DateToLong(itemInfo.AddDate3) : (long?)null,
                        RealFinalDate = itemInfo.AddDate4.HasValue ? Date.DateToLong(itemInfo.AddDate4) : (long?)null,
                        Name = info.Subject,
                        ResponsibleId = info.ResponsibleId,
                        ResponsibleName = info.ResponsibleName,
                        StateId = info.StateId,
                        StateIsFinal = statusInfo.IsFinal,
                        StateName = info.StateName,
                        TemplateId = itemInfo.AddInt4
                    };
                    if (itemInfo.AddInt4.HasValue)
                    {
                        // Predecessors are looked up by the template id within the model, so their
                        // ids are template task ids, not child record ids. A record without a
                        // template id never has predecessors.
                        List<TaskInfo> listPredecessors = taskControl.ListPredecessors(itemInfo.AddInt4.Value, modelId);
                        if (listPredecessors != null && listPredecessors.Count > 0)
                        {
                            // Predecessor stays null rather than empty when there are none. It is
                            // serialized that way.
                            task.Predecessor = new List<Predecessor>();
                            foreach (TaskInfo tinfo in listPredecessors)
                            {
                                task.Predecessor.Add(new Predecessor { Id = tinfo.Id });
                            }
                        }
                        // Records with a template id get gap-free consecutive orders and records
                        // without one get none. For example, with [T, T, N, T, N, T] the orders
                        // are 0, 1, null, 2, null, 3. Before the first record without a template
                        // id, Order equals the list position. After it, numbering continues from
                        // that position.
                        if (isFirstGrup)
                        {
                            if (isFirstGrup == verdadero)
                            {
                                task.Order = indexGroup++;
                            }
                        }
                        else
                        {
                            task.Order = indexTotal;
                        }
                    }
                    else
                    {
                        // Only the first record without a template id starts the group counter, at
                        // its own position. Later ones leave indexGroup unchanged and get no
                        // Order.
                        if (!isFirstGrup)
                        {
                            indexGroup = indexTotal;
                            isFirstGrup = true;
                        }
                    }
                    indexTotal++;
                    result.Add(task);
                }
            }
            else
            {
                List<TaskStatusInfo> listTaskStatusInfo = null;

                // Only links marked Depend for the requested state become tasks. Their order in
                // the result follows the order in which ListStatusbyModel returns them.
                listTaskStatusInfo = taskControl.ListStatusbyModel(modelId).Where(x => x.Depend.Equals(true) && x.StatusId.Equals(stateId)).ToList();
                List<TaskInfo> listTaskInfo = null;

                listTaskInfo = taskControl.ListTasksbyModel(modelId);

                foreach (var info in listTaskStatusInfo)
                {
                    // Every TaskId in the status links must exist in the model's task list. Find
                    // returns null otherwise, and tinfo is then dereferenced.
                    TaskInfo tinfo = listTaskInfo.Find(x => x.Id.Equals(info.TaskId));
                    // Template tasks carry no Id, Order, owner or state, and their real dates are
                    // always null. Block and Depend come from the state link.
                    var task = new Task
                    {
                        Block = info.Block,
                        Depend = info.Depend,
                        Duration = tinfo.Duration,
                        EstimatedInitialDate = Date.DateToLong(tinfo.StartDate),
                        EstimatedFinalDate = Date.DateToLong(tinfo.EndDate),
                        RealInitialDate = null,
                        RealFinalDate = null,
                        Name = tinfo.Name,
                        TemplateId = info.TaskId
                    };
                    List<TaskInfo> listPredecessors = taskControl.ListPredecessors(info.TaskId, modelId);
                    if (listPredecessors != null && listPredecessors.Count > 0)
                    {
                        task.Predecessor = new List<Predecessor>();
                        foreach (TaskInfo prtinfo in listPredecessors)
                        {
                            task.Predecessor.Add(new Predecessor { Id = prtinfo.Id });
                        }
                    }
                    result.Add(task);
                }
            }
            return result;
        }
        #region handler

        /// <summary>
        /// Class Handler.
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Handles the specified message.
            /// </summary>
            /// <param name="message">The message.</param>
            /// <returns>Response.</returns>
            public Response Handle(Request message)
            {
                Response response = new Response();

                ItemInfo itemInfo = null;
                IItems itemsControl = Factory.Resolve<IItems>();

                List<ItemInfo> listRelated = null;
                itemInfo = itemsControl.GetObject(message.ItemId);
                if(itemInfo != null)
                {
                    if(itemInfo.StateId != null)
                    {
                        // Child records are listed only when the item has a state. Here Repository
                        // must have a value, because its Value is read.
                        listRelated = itemsControl.ListbyParent(message.ItemId, RenlazaType.Task, message.Repository.Value);    
                    }
                    // The item's own state decides which branch Construct takes.
                    response.Data = itemInfo.StateId != null ? Construct(message.ModelId, message.StateId, itemInfo.StateId, listRelated) : new List<Task>();
                    response.Count = response.Data.Count;
                    // The whole list is returned at once, so TotalPage is set to the same count as
                    // Count.
                    response.TotalPage = response.Data.Count;
                }
                else
                {
                    // An unknown item id is reported as an ArgumentException carrying the key
                    // "ItemIdNotExist".
                    throw new ArgumentException("ItemIdNotExist");
                }
                                
                return response;
            }
        }

        #endregion

        #region Request & response

        /// <summary>
        /// Class Request.
        /// </summary>
        [DataContract]
        public class Request : IRequest<Response>
        {
            /// <summary>
            /// Gets or sets the item identifier.
            /// </summary>
            /// <value>The item identifier.</value>
            [DataMember(Name = "itemId")]            
            public int ItemId { get; set; }


            /// <summary>
            /// Gets or sets the model identifier.
            /// </summary>
            /// <value>The model identifier.</value>
            [DataMember(Name = "modelId")]            
            public int ModelId { get; set; }


            /// <summary>
            /// Gets or sets the type.
            /// </summary>
            /// <value>The type.</value>
            [DataMember(Name = "repository")]            
            public RepositoryType? Repository { get; set; }


            /// <summary>
            /// Gets or sets the state identifier.
            /// </summary>
            /// <value>The state identifier.</value>
            [DataMember(Name = "stateId")]            
            public int StateId { get; set; }
        }

        /// <summary>
        /// Class Response.
        /// </summary>
        [DataContract]
        public class Response : ListDataInfo<Task>
        {
            /// <summary>
            /// Gets or sets the Total Page.
            /// </summary>
            [DataMember(Name = "totalPage")]            
            public int TotalPage { get; set; }
        }
        #endregion

        /// <summary>
        /// Class Task
        /// </summary>
        [DataContract]
        public class Task
        {
            /// <summary>
            /// Gets or sets the identifier.
            /// </summary>
            /// <value>The identifier.</value>
            [DataMember(Name = "id")]            
            public int? Id { get; set; }

            /// <summary>
            /// Gets or sets the identifier by project.
            /// </summary>
            /// <value>The identifier by project.</value>
            [DataMember(Name = "idByProject")]            
            public string IdByProject { get; set; }

            /// <summary>
            /// Gets or sets the name.
            /// </summary>
            /// <value>The name.</value>
            [DataMember(Name = "name")]            
            public string Name { get; set; }

            /// <summary>
            /// Gets or sets the responsible identifier.
            /// </summary>
            /// <value>The responsible identifier.</value>

            [DataMember(Name = "responsibleId")]
            public int? ResponsibleId { get; set; }

            /// <summary>
            /// Gets or sets the name of the responsible.
            /// </summary>
            /// <value>The name of the responsible.</value>
            [DataMember(Name = "responsibleName")]            
            public string ResponsibleName { get; set; }

            /// <summary>
            /// Gets or sets the estimated initial date.
            /// </summary>
            /// <value>The estimated initial date.</value>
            [DataMember(Name = "estimatedInitialDate")]
            public long? EstimatedInitialDate { get; set; }

            /// <summary>
            /// Gets or sets the estimated final date.
            /// </summary>
            /// <value>The estimated final date.</value>

            [DataMember(Name = "estimatedFinalDate")]
            public long? EstimatedFinalDate { get; set; }

            /// <summary>
            /// Gets or sets the real initial date.
            /// </summary>
            /// <value>The real initial date.</value>
            [DataMember(Name = "realInitialDate")]
            public long? RealInitialDate { get; set; }

            /// <summary>
            /// Gets or sets the real final date.
            /// </summary>
            /// <value>The real final date.</value>

            [DataMember(Name = "realFinalDate")]
            public long? RealFinalDate { get; set; }

            /// <summary>
            /// Gets or sets the duration.
            /// </summary>
            /// <value>The duration.</value>
            [DataMember(Name = "duration")]            
            public int? Duration { get; set; }

            /// <summary>
            /// Gets or sets the template identifier.
            /// </summary>
            /// <value>The template identifier.</value>

            [DataMember(Name = "templateId")]
            public int? TemplateId { get; set; }

            /// <summary>
            /// Gets or sets the state identifier.
            /// </summary>
            /// <value>The state identifier.</value>

            [DataMember(Name = "stateId")]
            public int? StateId { get; set; }

            /// <summary>
            /// Gets or sets the state indicates if is final.
            /// </summary>
            /// <value>The state indicates if is final.</value>

            [DataMember(Name = "stateIsFinal")]
            public bool? StateIsFinal { get; set; }

            /// <summary>
            /// Gets or sets the name of the state.
            /// </summary>
            /// <value>The name of the state.</value>
            [DataMember(Name = "stateName")]            
            public string StateName { get; set; }

            /// <summary>
            /// Gets or sets the block.
            /// </summary>
            /// <value>The block.</value>
            [DataMember(Name = "block")]            
            public bool? Block { get; set; }

            /// <summary>
            /// Gets or sets the depend.
            /// </summary>
            /// <value>The depend.</value>
            [DataMember(Name = "depend")]            
            public bool? Depend { get; set; }

            /// <summary>
            /// Gets or sets the order.
            /// </summary>
            /// <value>The order.</value>

            [DataMember(Name = "order")]
            public int? Order { get; set; }


            /// <summary>
            /// Gets or sets the predecessor.
            /// </summary>
            /// <value>The predecessor.</value>
            [DataMember(Name = "predecessors")]            
            public List<Predecessor> Predecessor { get; set; }
        }

        /// <summary>
        /// Class Predecessor
        /// </summary>
        [DataContract]
        public class Predecessor
        {
            /// <summary>
            /// Gets or sets the identifier.
            /// </summary>
            /// <value>The identifier.</value>
            [DataMember(Name = "id")]            
            public int Id { get; set; }
        }
        
    }
}

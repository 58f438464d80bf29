// Stand-in for the maker's ASMS task business service: in-memory, over the stand-in's store.
namespace Renlaza.ASMS.Business
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Renlaza.ASMS.Entities;
    using Renlaza.Stubs;

    /// <summary>
    /// A template task (TaskInfo) of a model's plan.
    /// </summary>
    public class ModelTask
    {
        public int Id { get; set; }

        public int ModelId { get; set; }

        public int TaskId { get; set; }
    }

    /// <summary>
    /// The template tasks of the models (TaskInfo, ModelTask), their dependencies
    /// (TaskPredecessorInfo) and the states they are tied to (TaskStatusInfo), over the store.
    /// </summary>
    public class TaskBusiness : Interfaces.ITask
    {
        /// <summary>
        /// The dependencies between the model's tasks.
        /// </summary>
        public List<TaskPredecessorInfo> ListDependenciesbyModel(int modelId)
        {
            var tasks = TaskIds(modelId);
            return Store.Table<TaskPredecessorInfo>()
                .Where(x => x.SuccesorId.HasValue && tasks.Contains(x.SuccesorId.Value))
                .ToList();
        }

        /// <summary>
        /// The model's tasks that the task depends on.
        /// </summary>
        public List<TaskInfo> ListPredecessors(int? value, int modelId)
        {
            if (!value.HasValue)
            {
                return new List<TaskInfo>();
            }

            var predecessors = new HashSet<int>(Store.Table<TaskPredecessorInfo>()
                .Where(x => x.SuccesorId == value && x.PredecesorId.HasValue).Select(x => x.PredecesorId.Value));
            return ListTasksbyModel(modelId).Where(x => predecessors.Contains(x.Id)).ToList();
        }

        /// <summary>
        /// The ties between the model's tasks and states, with the states' names.
        /// </summary>
        public List<TaskStatusInfo> ListStatusbyModel(int value)
        {
            var tasks = TaskIds(value);
            return Named(Store.Table<TaskStatusInfo>().Where(x => x.TaskId.HasValue && tasks.Contains(x.TaskId.Value)));
        }

        /// <summary>
        /// The ties of tasks to the state.
        /// </summary>
        public List<TaskStatusInfo> ListStatusbyStatus(int stateId)
        {
            return Named(Store.Table<TaskStatusInfo>().Where(x => x.StatusId == stateId));
        }

        /// <summary>
        /// The model's tasks, by start date.
        /// </summary>
        public List<TaskInfo> ListTasksbyModel(int modelId)
        {
            var tasks = TaskIds(modelId);
            return Store.Table<TaskInfo>().Where(x => tasks.Contains(x.Id))
                .OrderBy(x => x.StartDate ?? DateTime.MaxValue).ThenBy(x => x.Id).ToList();
        }

        private static HashSet<int> TaskIds(int modelId)
        {
            return new HashSet<int>(Store.Table<ModelTask>().Where(x => x.ModelId == modelId).Select(x => x.TaskId));
        }

        private static List<TaskStatusInfo> Named(IEnumerable<TaskStatusInfo> ties)
        {
            var list = ties.ToList();
            foreach (var tie in list.Where(x => x.StatusName == null))
            {
                tie.StatusName = Store.Find<StatusInfo>(tie.StatusId)?.Name;
            }

            return list;
        }
    }
}

// Stand-in for the maker's ASMS status business service: in-memory, over the stand-in's store.
namespace Renlaza.ASMS.Business
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Renlaza.ASMS.Entities;
    using Renlaza.Stubs;

    /// <summary>
    /// One step of a workflow: from a state (none for the initial states) to another, in the
    /// workflow of a model or of a project, for an item type (none for any). Its Id is the
    /// TransitionId of the reasons (StatusReasonInfo) allowed on it.
    /// </summary>
    public class StatusTransition
    {
        public int Id { get; set; }

        public int? ModelId { get; set; }

        public int? ProjectId { get; set; }

        public RenlazaType? Type { get; set; }

        public int? FromStatusId { get; set; }

        public int ToStatusId { get; set; }
    }

    /// <summary>
    /// States (StatusInfo) and the workflows of the models and projects (StatusTransition), with
    /// the reasons of each transition (StatusReasonInfo).
    /// </summary>
    public class StatusBusiness : Interfaces.IStatus
    {
        /// <summary>
        /// The state with that Id, or null.
        /// </summary>
        public StatusInfo GetObject(int value)
        {
            return Store.Find<StatusInfo>(value);
        }

        /// <summary>
        /// Every state of the model's workflow for the type.
        /// </summary>
        public List<StatusInfo> ListbyModel(RenlazaType itemType, int id)
        {
            var steps = Steps(x => x.ModelId == id, itemType).ToList();
            return States(steps.Where(x => x.FromStatusId.HasValue).Select(x => x.FromStatusId.Value)
                .Concat(steps.Select(x => x.ToStatusId)));
        }

        /// <summary>
        /// The states an item of the model (any model when none) and type (any when none) starts in.
        /// </summary>
        public List<StatusInfo> ListInitialbyModel(RenlazaType? itemType, int? id)
        {
            return Next(x => id == null || x.ModelId == id, itemType, null);
        }

        /// <summary>
        /// The states an item of the project and type starts in.
        /// </summary>
        public List<StatusInfo> ListInitialbyProject(RenlazaType itemType, int id)
        {
            return Next(x => x.ProjectId == id, itemType, null);
        }

        /// <summary>
        /// The reasons that can be given when an item of the project starts.
        /// </summary>
        public List<StatusReasonInfo> ListInitialReasons(int id)
        {
            return Reasons(Steps(x => x.ProjectId == id && x.FromStatusId == null, null));
        }

        /// <summary>
        /// The reasons that can be given when an item enters the state.
        /// </summary>
        public List<StatusReasonInfo> ListReasonbyState(int id)
        {
            return Reasons(Steps(x => x.ToStatusId == id, null));
        }

        /// <summary>
        /// The reasons that can be given when an item goes from the first state to the second.
        /// </summary>
        public List<StatusReasonInfo> ListReasonbyState(int value, int id)
        {
            return Reasons(Steps(x => x.FromStatusId == value && x.ToStatusId == id, null));
        }

        /// <summary>
        /// The states an item of the model can go to from the state (the initial ones when none).
        /// </summary>
        public List<StatusInfo> ListSequencebyModel(int? value0, RenlazaType type, int value2)
        {
            return Next(x => x.ModelId == value2, type, value0);
        }

        /// <summary>
        /// The states an item of the project can go to from the state.
        /// </summary>
        public List<StatusInfo> ListSequencebyProject(int value, RenlazaType itemType, int id)
        {
            return Next(x => x.ProjectId == id, itemType, value);
        }

        private static List<StatusInfo> Next(Func<StatusTransition, bool> owner, RenlazaType? type, int? fromId)
        {
            return States(Steps(owner, type).Where(x => x.FromStatusId == fromId).Select(x => x.ToStatusId));
        }

        private static IEnumerable<StatusTransition> Steps(Func<StatusTransition, bool> owner, RenlazaType? type)
        {
            return Store.Table<StatusTransition>().Where(owner).Where(x => type == null || x.Type == null || x.Type == type);
        }

        /// <summary>
        /// The states with those Ids, once each, in Id order.
        /// </summary>
        private static List<StatusInfo> States(IEnumerable<int> ids)
        {
            var wanted = new HashSet<int>(ids);
            return Store.Table<StatusInfo>().Where(x => wanted.Contains(x.Id)).OrderBy(x => x.Id).ToList();
        }

        private static List<StatusReasonInfo> Reasons(IEnumerable<StatusTransition> steps)
        {
            var transitions = new HashSet<int>(steps.Select(x => x.Id));
            return Store.Table<StatusReasonInfo>()
                .Where(x => x.TransitionId.HasValue && transitions.Contains(x.TransitionId.Value))
                .OrderBy(x => x.Name).ToList();
        }
    }
}

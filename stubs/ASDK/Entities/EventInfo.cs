// Stand-in for the maker's Renlaza.ASDK.Entities.EventInfo: the members the project calls.
namespace Renlaza.ASDK.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class EventInfo
    {
        public List<Renlaza.ASMS.Entities.FieldDataInfo> Additionals { get; set; } = new List<Renlaza.ASMS.Entities.FieldDataInfo>();

        public int? CiId { get; set; }

        public DateTime? CreatedDate { get; set; }

        public string Description { get; set; }

        public string FinalStatus { get; set; }

        public int? GroupId { get; set; }

        public int Id { get; set; }

        public string Identifier { get; set; }

        public bool isClosed { get; set; }

        public string LogName { get; set; }

        public string MachineName { get; set; }

        public int? PreviousStateId { get; set; }

        public int? PriorityId { get; set; }

        public int? ProjectId { get; set; }

        public int? ReasonId { get; set; }

        public string Recurrence { get; set; }

        public int? ResponsibleId { get; set; }

        public string SourceName { get; set; }

        public int? StateId { get; set; }

        public string StateName { get; set; }

        public string StringStatusColor { get; set; }

        public EventType? Type { get; set; }

        public string Value { get; set; }
    }
}

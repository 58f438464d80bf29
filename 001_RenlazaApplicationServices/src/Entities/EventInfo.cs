namespace Renlaza.Application.Services.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public partial class EventInfo
    {
        [DataMember(Name = "categoryName")]
        public string /*guess*/ CategoryName { get; set; }

        [DataMember(Name = "ciId")]
        public int /*guess*/ CiId { get; set; }

        [DataMember(Name = "createdDate")]
        public long? CreatedDate { get; set; }

        [DataMember(Name = "description")]
        public string /*guess*/ Description { get; set; }

        [DataMember(Name = "finalStatus")]
        public string /*guess*/ FinalStatus { get; set; }

        [DataMember(Name = "groupId")]
        public int /*guess*/ GroupId { get; set; }

        [DataMember(Name = "id")]
        public int /*guess*/ Id { get; set; }

        [DataMember(Name = "identifier")]
        public string /*guess*/ Identifier { get; set; }

        [DataMember(Name = "logName")]
        public string /*guess*/ LogName { get; set; }

        [DataMember(Name = "machineName")]
        public string /*guess*/ MachineName { get; set; }

        [DataMember(Name = "previousStateId")]
        public int /*guess*/ PreviousStateId { get; set; }

        [DataMember(Name = "priorityId")]
        public int /*guess*/ PriorityId { get; set; }

        [DataMember(Name = "projectId")]
        public int /*guess*/ ProjectId { get; set; }

        [DataMember(Name = "reasonId")]
        public int /*guess*/ ReasonId { get; set; }

        [DataMember(Name = "recurrence")]
        public string /*guess*/ Recurrence { get; set; }

        [DataMember(Name = "responsibleId")]
        public int /*guess*/ ResponsibleId { get; set; }

        [DataMember(Name = "stateId")]
        public int /*guess*/ StateId { get; set; }

        [DataMember(Name = "type")]
        public Renlaza.ASDK.Entities.EventType? Type { get; set; }

        [DataMember(Name = "value")]
        public string /*guess*/ Value { get; set; }
    }
}

/*
 * Carries one event record with its log and machine names, timestamps, state transition and
 * related ids. Every id except Id is nullable, so unset references stay null, while Id falls back
 * to 0.
 */
namespace Renlaza.Application.Services.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public partial class EventInfo
    {
        [DataMember(Name = "categoryName")]
        public string CategoryName { get; set; }

        [DataMember(Name = "ciId")]
        public int? CiId { get; set; }

        [DataMember(Name = "createdDate")]
        public long? CreatedDate { get; set; }

        [DataMember(Name = "description")]
        public string Description { get; set; }

        [DataMember(Name = "finalStatus")]
        public string FinalStatus { get; set; }

        /// <summary>
        /// Guid is a string property, not System.Guid, so deserialization accepts any text here
        /// without a format check.
        /// </summary>
        [DataMember(Name = "guid")]
        public string Guid { get; set; }

        [DataMember(Name = "groupId")]
        public int? GroupId { get; set; }

        [DataMember(Name = "id")]
        public int Id { get; set; }

        [DataMember(Name = "identifier")]
        public string Identifier { get; set; }

        [DataMember(Name = "logName")]
        public string LogName { get; set; }

        [DataMember(Name = "machineName")]
        public string MachineName { get; set; }

        /// <summary>
        /// Holds the prior state next to StateId; nothing here checks that the two differ.
        /// </summary>
        [DataMember(Name = "previousStateId")]
        public int? PreviousStateId { get; set; }

        [DataMember(Name = "priorityId")]
        public int? PriorityId { get; set; }

        [DataMember(Name = "projectId")]
        public int? ProjectId { get; set; }

        [DataMember(Name = "reasonId")]
        public int? ReasonId { get; set; }

        /// <summary>
        /// Recurrence is plain text, and this class does not parse it.
        /// </summary>
        [DataMember(Name = "recurrence")]
        public string Recurrence { get; set; }

        [DataMember(Name = "responsibleId")]
        public int? ResponsibleId { get; set; }

        [DataMember(Name = "stateId")]
        public int? StateId { get; set; }

        /// <summary>
        /// Type is a nullable EventType from Renlaza.ASDK.Entities, so an event without a type key
        /// keeps null rather than the enum default.
        /// </summary>
        [DataMember(Name = "type")]
        public Renlaza.ASDK.Entities.EventType? Type { get; set; }

        [DataMember(Name = "value")]
        public string Value { get; set; }
    }
}

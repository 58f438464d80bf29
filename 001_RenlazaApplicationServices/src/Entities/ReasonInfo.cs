/*
 * Serializable reason record: a name plus an optional id and transition id, where an unset id goes
 * out as null rather than 0.
 */
namespace Renlaza.Application.Services.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public partial class ReasonInfo
    {
        [DataMember(Name = "id")]
        public int? Id { get; set; }

        [DataMember(Name = "name")]
        public string Name { get; set; }

        [DataMember(Name = "transitionId")]
        public int? TransitionId { get; set; }
    }
}

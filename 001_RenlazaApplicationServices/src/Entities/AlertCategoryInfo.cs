namespace Renlaza.Application.Services.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public partial class AlertCategoryInfo
    {
        [DataMember(Name = "conceptId")]
        public int /*guess*/ ConceptId { get; set; }

        [DataMember(Name = "id")]
        public int /*guess*/ Id { get; set; }

        [DataMember(Name = "isActive")]
        public bool /*guess*/ IsActive { get; set; }

        [DataMember(Name = "name")]
        public string /*guess*/ Name { get; set; }

        [DataMember(Name = "parentId")]
        public int /*guess*/ ParentId { get; set; }

        [DataMember(Name = "severity")]
        public string /*guess*/ Severity { get; set; }

        [DataMember(Name = "template")]
        public string /*guess*/ Template { get; set; }
    }
}

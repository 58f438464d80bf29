/*
 * Carries one alert category as a data contract, with each property mapped to a camelCase key by
 * its DataMember name.
 */
namespace Renlaza.Application.Services.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public partial class AlertCategoryInfo
    {
        [DataMember(Name = "conceptId")]
        public int ConceptId { get; set; }

        [DataMember(Name = "id")]
        public int Id { get; set; }

        [DataMember(Name = "isActive")]
        public bool IsActive { get; set; }

        [DataMember(Name = "name")]
        public string Name { get; set; }

        /// <summary>
        /// ParentId is a plain int, so a missing parentId key deserializes as 0 rather than null.
        /// </summary>
        [DataMember(Name = "parentId")]
        public int ParentId { get; set; }

        [DataMember(Name = "severity")]
        public string Severity { get; set; }

        [DataMember(Name = "template")]
        public string Template { get; set; }
    }
}

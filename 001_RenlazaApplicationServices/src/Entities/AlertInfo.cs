/*
 * Carries one alert record as a data contract. The DataMember names, not the property names, fix
 * the keys, so renaming a property leaves the contract unchanged.
 */
namespace Renlaza.Application.Services.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public partial class AlertInfo
    {
        [DataMember(Name = "categoryId")]
        public int CategoryId { get; set; }

        /// <summary>
        /// Nullable, so an absent creation date stays null instead of becoming 0.
        /// </summary>
        [DataMember(Name = "creationDate")]
        public long? CreationDate { get; set; }

        [DataMember(Name = "description")]
        public string Description { get; set; }

        [DataMember(Name = "detail")]
        public string Detail { get; set; }

        [DataMember(Name = "id")]
        public int Id { get; set; }

        [DataMember(Name = "itemId")]
        public int ItemId { get; set; }

        [DataMember(Name = "projectId")]
        public int ProjectId { get; set; }

        [DataMember(Name = "severity")]
        public string Severity { get; set; }

        /// <summary>
        /// State is an enum from Renlaza.Common.Entities, while Severity above is free text with no
        /// fixed set of values in this class.
        /// </summary>
        [DataMember(Name = "state")]
        public Renlaza.Common.Entities.AlertStatusCode State { get; set; }

        [DataMember(Name = "title")]
        public string Title { get; set; }
    }
}

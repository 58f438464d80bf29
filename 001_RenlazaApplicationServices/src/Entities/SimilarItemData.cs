/*
 * Groups an item type, a filter string and optional category, ci, project and service ids into one
 * data contract. The optional ids serialize as null when unset.
 */
namespace Renlaza.Application.Services.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public partial class SimilarItemData
    {
        [DataMember(Name = "categoryId")]
        public int? CategoryId { get; set; }

        [DataMember(Name = "ciId")]
        public int? CiId { get; set; }

        [DataMember(Name = "filter")]
        public string Filter { get; set; }

        /// <summary>
        /// A non-nullable enum, so it always serializes with a value, which is the enum default
        /// when unset.
        /// </summary>
        [DataMember(Name = "itemType")]
        public Renlaza.ASMS.Entities.RenlazaType ItemType { get; set; }

        [DataMember(Name = "projectId")]
        public int? ProjectId { get; set; }

        [DataMember(Name = "serviceId")]
        public int? ServiceId { get; set; }
    }
}

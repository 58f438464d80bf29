/*
 * Carries one category node with its hierarchy text, child count and optional parent; compared
 * with CategoryInfo it adds service and state ids and has no hint or child flag.
 */
namespace Renlaza.Application.Services.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public partial class CategoryData
    {
        [DataMember(Name = "childrenCount")]
        public int ChildrenCount { get; set; }

        [DataMember(Name = "hierarchy")]
        public string Hierarchy { get; set; }

        [DataMember(Name = "id")]
        public int Id { get; set; }

        [DataMember(Name = "imageIndex")]
        public string ImageIndex { get; set; }

        [DataMember(Name = "name")]
        public string Name { get; set; }

        /// <summary>
        /// A null ParentId keeps a missing parent distinct from a parent id of 0.
        /// </summary>
        [DataMember(Name = "parentId")]
        public int? ParentId { get; set; }

        [DataMember(Name = "serviceId")]
        public int ServiceId { get; set; }

        [DataMember(Name = "stateId")]
        public int StateId { get; set; }
    }
}

/*
 * Carries one catalog value, identified by Id and Key and linked to its catalog and an optional
 * parent.
 */
namespace Renlaza.Application.Services.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public partial class CatalogValues
    {
        [DataMember(Name = "catalogId")]
        public int CatalogId { get; set; }

        [DataMember(Name = "description")]
        public string Description { get; set; }

        [DataMember(Name = "id")]
        public int Id { get; set; }

        [DataMember(Name = "key")]
        public string Key { get; set; }

        [DataMember(Name = "name")]
        public string Name { get; set; }

        /// <summary>
        /// Order is a plain int, so entries without an order key all read 0 and tie when sorted by
        /// it.
        /// </summary>
        [DataMember(Name = "order")]
        public int Order { get; set; }

        [DataMember(Name = "parentId")]
        public int? ParentId { get; set; }

        [DataMember(Name = "stateId")]
        public int StateId { get; set; }
    }
}

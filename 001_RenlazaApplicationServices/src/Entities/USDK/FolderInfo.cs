/*
 * Serializable folder or category entry with hierarchy text, an impact name, a parent id and
 * counts. AmountCategories and ServiceCount are nullable, so they can send null instead of 0,
 * while IsFolder is a plain bool that defaults to false.
 */
namespace Renlaza.Application.Services.Entities.USDK
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public partial class FolderInfo
    {
        [DataMember(Name = "amountCategories")]
        public int? AmountCategories { get; set; }

        [DataMember(Name = "description")]
        public string Description { get; set; }

        [DataMember(Name = "hierarchy")]
        public string Hierarchy { get; set; }

        [DataMember(Name = "id")]
        public int Id { get; set; }

        [DataMember(Name = "impactName")]
        public string ImpactName { get; set; }

        [DataMember(Name = "isFolder")]
        public bool IsFolder { get; set; }

        [DataMember(Name = "name")]
        public string Name { get; set; }

        [DataMember(Name = "parentId")]
        public int? ParentId { get; set; }

        [DataMember(Name = "serviceCount")]
        public int? ServiceCount { get; set; }
    }
}

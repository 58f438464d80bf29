namespace Renlaza.Application.Services.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public partial class CatalogValues
    {
        [DataMember(Name = "catalogId")]
        public int /*guess*/ CatalogId { get; set; }

        [DataMember(Name = "description")]
        public string /*guess*/ Description { get; set; }

        [DataMember(Name = "id")]
        public int /*guess*/ Id { get; set; }

        [DataMember(Name = "key")]
        public string /*guess*/ Key { get; set; }

        [DataMember(Name = "name")]
        public string Name { get; set; }

        [DataMember(Name = "order")]
        public int /*guess*/ Order { get; set; }

        [DataMember(Name = "parentId")]
        public int? ParentId { get; set; }

        [DataMember(Name = "stateId")]
        public int /*guess*/ StateId { get; set; }
    }
}

/*
 * Serializable category node: id, name, hierarchy text, a nullable ParentId and an IsParent flag.
 * The class does not derive IsParent or Hierarchy from ParentId, so the producer must set each
 * one.
 */
namespace Renlaza.Application.Services.Entities.USDK
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public partial class Category
    {
        [DataMember(Name = "hierarchy")]
        public string Hierarchy { get; set; }

        [DataMember(Name = "id")]
        public int Id { get; set; }

        [DataMember(Name = "isParent")]
        public bool IsParent { get; set; }

        [DataMember(Name = "name")]
        public string Name { get; set; }

        [DataMember(Name = "parentId")]
        public int? ParentId { get; set; }
    }
}

/*
 * Carries a category node with a name, hint, image index, hierarchy text and optional parent.
 */
namespace Renlaza.Application.Services.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public partial class CategoryInfo
    {
        /// <summary>
        /// ChildrenCount and HasChild are separate members; nothing here derives one from the
        /// other, so a producer sets each.
        /// </summary>
        [DataMember(Name = "childrenCount")]
        public int ChildrenCount { get; set; }

        [DataMember(Name = "hasChild")]
        public bool HasChild { get; set; }

        [DataMember(Name = "hierarchy")]
        public string Hierarchy { get; set; }

        [DataMember(Name = "hint")]
        public string Hint { get; set; }

        [DataMember(Name = "id")]
        public int Id { get; set; }

        /// <summary>
        /// ImageIndex is text here, while FolderInfo types its image index as int?.
        /// </summary>
        [DataMember(Name = "imageIndex")]
        public string ImageIndex { get; set; }

        [DataMember(Name = "name")]
        public string Name { get; set; }

        [DataMember(Name = "parentId")]
        public int? ParentId { get; set; }
    }
}

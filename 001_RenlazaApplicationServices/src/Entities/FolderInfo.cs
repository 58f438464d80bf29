/*
 * Carries one folder node with hierarchy text, an optional parent, a project and a state.
 */
namespace Renlaza.Application.Services.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public partial class FolderInfo
    {
        [DataMember(Name = "folderId")]
        public int FolderId { get; set; }

        [DataMember(Name = "hierarchy")]
        public string Hierarchy { get; set; }

        /// <summary>
        /// ImageIndex is int? here, unlike the string image index in the category contracts.
        /// </summary>
        [DataMember(Name = "imageIndex")]
        public int? ImageIndex { get; set; }

        [DataMember(Name = "name")]
        public string Name { get; set; }

        /// <summary>
        /// A null ParentId marks a missing parent as distinct from 0.
        /// </summary>
        [DataMember(Name = "parentId")]
        public int? ParentId { get; set; }

        [DataMember(Name = "projectId")]
        public int ProjectId { get; set; }

        [DataMember(Name = "stateId")]
        public int StateId { get; set; }

        [DataMember(Name = "stateName")]
        public string StateName { get; set; }
    }
}

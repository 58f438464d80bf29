namespace Renlaza.Application.Services.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public partial class FolderInfo
    {
        [DataMember(Name = "folderId")]
        public int /*guess*/ FolderId { get; set; }

        [DataMember(Name = "hierarchy")]
        public string /*guess*/ Hierarchy { get; set; }

        [DataMember(Name = "imageIndex")]
        public int? ImageIndex { get; set; }

        [DataMember(Name = "name")]
        public string /*guess*/ Name { get; set; }

        [DataMember(Name = "parentId")]
        public int? ParentId { get; set; }

        [DataMember(Name = "projectId")]
        public int /*guess*/ ProjectId { get; set; }

        [DataMember(Name = "stateId")]
        public int /*guess*/ StateId { get; set; }

        [DataMember(Name = "stateName")]
        public string /*guess*/ StateName { get; set; }
    }
}

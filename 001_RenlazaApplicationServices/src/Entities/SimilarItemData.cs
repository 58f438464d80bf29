namespace Renlaza.Application.Services.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public partial class SimilarItemData
    {
        [DataMember(Name = "categoryId")]
        public int /*guess*/ CategoryId { get; set; }

        [DataMember(Name = "ciId")]
        public int /*guess*/ CiId { get; set; }

        [DataMember(Name = "filter")]
        public string /*guess*/ Filter { get; set; }

        [DataMember(Name = "itemType")]
        public Renlaza.ASMS.Entities.RenlazaType ItemType { get; set; }

        [DataMember(Name = "projectId")]
        public int /*guess*/ ProjectId { get; set; }

        [DataMember(Name = "serviceId")]
        public int /*guess*/ ServiceId { get; set; }
    }
}

namespace Renlaza.Application.Services.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public partial class SlaRelationInfo
    {
        [DataMember(Name = "itemId")]
        public int /*guess*/ ItemId { get; set; }

        [DataMember(Name = "itemName")]
        public string /*guess*/ ItemName { get; set; }

        [DataMember(Name = "serviceId")]
        public int /*guess*/ ServiceId { get; set; }

        [DataMember(Name = "serviceName")]
        public string /*guess*/ ServiceName { get; set; }

        [DataMember(Name = "slaId")]
        public int? SlaId { get; set; }

        [DataMember(Name = "slaName")]
        public string /*guess*/ SlaName { get; set; }
    }
}

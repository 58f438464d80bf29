/*
 * Associates an item and a service with an optional SLA, each id paired with its name. ItemId and
 * ServiceId are plain ints that default to 0, while SlaId is nullable so it can carry null.
 */
namespace Renlaza.Application.Services.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public partial class SlaRelationInfo
    {
        [DataMember(Name = "itemId")]
        public int ItemId { get; set; }

        [DataMember(Name = "itemName")]
        public string ItemName { get; set; }

        [DataMember(Name = "serviceId")]
        public int ServiceId { get; set; }

        [DataMember(Name = "serviceName")]
        public string ServiceName { get; set; }

        [DataMember(Name = "slaId")]
        public int? SlaId { get; set; }

        [DataMember(Name = "slaName")]
        public string SlaName { get; set; }
    }
}

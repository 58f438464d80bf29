namespace Renlaza.Application.Services.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public partial class ServiceInfo
    {
        [DataMember(Name = "description")]
        public string /*guess*/ Description { get; set; }

        [DataMember(Name = "id")]
        public int /*guess*/ Id { get; set; }

        [DataMember(Name = "name")]
        public string /*guess*/ Name { get; set; }

        [DataMember(Name = "statusId")]
        public int /*guess*/ StatusId { get; set; }

        [DataMember(Name = "statusName")]
        public string /*guess*/ StatusName { get; set; }
    }
}

namespace Renlaza.Application.Services.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public partial class AlertInfo
    {
        [DataMember(Name = "categoryId")]
        public int /*guess*/ CategoryId { get; set; }

        [DataMember(Name = "creationDate")]
        public long? CreationDate { get; set; }

        [DataMember(Name = "description")]
        public string /*guess*/ Description { get; set; }

        [DataMember(Name = "detail")]
        public string /*guess*/ Detail { get; set; }

        [DataMember(Name = "id")]
        public int /*guess*/ Id { get; set; }

        [DataMember(Name = "itemId")]
        public int /*guess*/ ItemId { get; set; }

        [DataMember(Name = "projectId")]
        public int /*guess*/ ProjectId { get; set; }

        [DataMember(Name = "severity")]
        public string /*guess*/ Severity { get; set; }

        [DataMember(Name = "state")]
        public Renlaza.Common.Entities.AlertStatusCode State { get; set; }

        [DataMember(Name = "title")]
        public string /*guess*/ Title { get; set; }
    }
}

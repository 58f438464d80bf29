namespace Renlaza.Application.Services.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public partial class LicenseDescription
    {
        [DataMember(Name = "hasChanges")]
        public bool /*guess*/ HasChanges { get; set; }

        [DataMember(Name = "hasIncidents")]
        public bool /*guess*/ HasIncidents { get; set; }

        [DataMember(Name = "hasProblems")]
        public bool /*guess*/ HasProblems { get; set; }

        [DataMember(Name = "hasReleases")]
        public bool /*guess*/ HasReleases { get; set; }

        [DataMember(Name = "hasServiceCalls")]
        public bool /*guess*/ HasServiceCalls { get; set; }
    }
}

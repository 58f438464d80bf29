/*
 * Reports five bool flags under has-prefixed keys. Each is non-nullable, so a missing key and an
 * explicit false read alike, and the flags are independent of one another.
 */
namespace Renlaza.Application.Services.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public partial class LicenseDescription
    {
        [DataMember(Name = "hasChanges")]
        public bool HasChanges { get; set; }

        [DataMember(Name = "hasIncidents")]
        public bool HasIncidents { get; set; }

        [DataMember(Name = "hasProblems")]
        public bool HasProblems { get; set; }

        [DataMember(Name = "hasReleases")]
        public bool HasReleases { get; set; }

        [DataMember(Name = "hasServiceCalls")]
        public bool HasServiceCalls { get; set; }
    }
}

/*
 * Carries one rating as a serializable data contract: its id, an integer rate and a free-text
 * comment, each under a camelCase key.
 */
namespace Renlaza.Application.Services.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public partial class RatingInfo
    {
        [DataMember(Name = "comment")]
        public string Comment { get; set; }

        [DataMember(Name = "id")]
        public int Id { get; set; }

        /// <summary>
        /// Rate is a plain int with no range check here, so any value set is serialized as is.
        /// </summary>
        [DataMember(Name = "rate")]
        public int Rate { get; set; }
    }
}

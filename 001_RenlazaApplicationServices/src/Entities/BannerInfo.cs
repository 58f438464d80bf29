/*
 * Carries one banner with its name, text and project; every value-typed member is non-nullable, so
 * missing keys give 0.
 */
namespace Renlaza.Application.Services.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public partial class BannerInfo
    {
        /// <summary>
        /// Active is an int, not a bool, so callers compare it as a number.
        /// </summary>
        [DataMember(Name = "active")]
        public int Active { get; set; }

        [DataMember(Name = "description")]
        public string Description { get; set; }

        [DataMember(Name = "id")]
        public int Id { get; set; }

        [DataMember(Name = "name")]
        public string Name { get; set; }

        [DataMember(Name = "projectId")]
        public int ProjectId { get; set; }

        [DataMember(Name = "text")]
        public string Text { get; set; }
    }
}

/*
 * Serializable description of a status: id, name, description, foreground and background colors as
 * RGB strings, and three flags.
 */
namespace Renlaza.Application.Services.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public partial class StatusData
    {
        [DataMember(Name = "backgroundColorRgb")]
        public string BackgroundColorRgb { get; set; }

        [DataMember(Name = "description")]
        public string Description { get; set; }

        [DataMember(Name = "foregroundColorRgb")]
        public string ForegroundColorRgb { get; set; }

        /// <summary>
        /// HaveRisk, IsFinal and IsVotingProcess are plain bools, so any flag that is not set reads
        /// as false after deserialization.
        /// </summary>
        [DataMember(Name = "haveRisk")]
        public bool HaveRisk { get; set; }

        [DataMember(Name = "id")]
        public int Id { get; set; }

        [DataMember(Name = "isFinal")]
        public bool IsFinal { get; set; }

        [DataMember(Name = "isVotingProcess")]
        public bool IsVotingProcess { get; set; }

        [DataMember(Name = "name")]
        public string Name { get; set; }
    }
}

/*
 * Carries one interface field's label, member, resource and display flags.
 */
namespace Renlaza.Application.Services.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public partial class InterfaceFieldInfo
    {
        /// <summary>
        /// Enable, Mandatory and Visible are plain bools and read false when their keys are absent.
        /// </summary>
        [DataMember(Name = "enable")]
        public bool Enable { get; set; }

        [DataMember(Name = "id")]
        public int Id { get; set; }

        /// <summary>
        /// InterfaceId is int? here, while ArticleInfo and CIInfo carry interfaceId as text, so the
        /// same key holds different types across contracts.
        /// </summary>
        [DataMember(Name = "interfaceId")]
        public int? InterfaceId { get; set; }

        [DataMember(Name = "label")]
        public string Label { get; set; }

        [DataMember(Name = "mandatory")]
        public bool Mandatory { get; set; }

        [DataMember(Name = "member")]
        public string Member { get; set; }

        [DataMember(Name = "name")]
        public string Name { get; set; }

        [DataMember(Name = "resource")]
        public string Resource { get; set; }

        [DataMember(Name = "visible")]
        public bool Visible { get; set; }
    }
}

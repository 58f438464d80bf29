/*
 * Carries one field definition with its current value in typed slots, flags for enabled, mandatory
 * and visible, the field's type name and a URL. Unlike FieldData, CatalogId is a plain int, so a
 * missing catalog reads 0 instead of null.
 */
namespace Renlaza.Application.Services.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public partial class FieldInfo
    {
        [DataMember(Name = "boolValue")]
        public bool? BoolValue { get; set; }

        [DataMember(Name = "catalogId")]
        public int CatalogId { get; set; }

        [DataMember(Name = "dateValue")]
        public long? DateValue { get; set; }

        [DataMember(Name = "description")]
        public string Description { get; set; }

        /// <summary>
        /// Enable, Mandatory and Visible are plain bools, so an absent key reads false.
        /// </summary>
        [DataMember(Name = "enable")]
        public bool Enable { get; set; }

        [DataMember(Name = "fieldId")]
        public int? FieldId { get; set; }

        [DataMember(Name = "fieldType")]
        public Renlaza.ASMS.Entities.FieldType? FieldType { get; set; }

        /// <summary>
        /// FieldTypeName is text stored beside the FieldType enum, and this class does not derive
        /// one from the other.
        /// </summary>
        [DataMember(Name = "fieldTypeName")]
        public string FieldTypeName { get; set; }

        [DataMember(Name = "floatValue")]
        public double? FloatValue { get; set; }

        [DataMember(Name = "identifier")]
        public string Identifier { get; set; }

        /// <summary>
        /// The class holds the Stream but does not dispose it, so ownership stays with the code
        /// that opened it.
        /// </summary>
        [DataMember(Name = "inputStream")]
        public System.IO.Stream InputStream { get; set; }

        [DataMember(Name = "intValue")]
        public int? IntValue { get; set; }

        [DataMember(Name = "itemId")]
        public int ItemId { get; set; }

        [DataMember(Name = "mandatory")]
        public bool Mandatory { get; set; }

        [DataMember(Name = "name")]
        public string Name { get; set; }

        [DataMember(Name = "order")]
        public int? Order { get; set; }

        [DataMember(Name = "projectId")]
        public int? ProjectId { get; set; }

        [DataMember(Name = "stringValue")]
        public string StringValue { get; set; }

        [DataMember(Name = "type")]
        public Renlaza.ASMS.Entities.RenlazaType Type { get; set; }

        [DataMember(Name = "url")]
        public string Url { get; set; }

        [DataMember(Name = "visible")]
        public bool Visible { get; set; }
    }
}

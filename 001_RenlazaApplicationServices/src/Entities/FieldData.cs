namespace Renlaza.Application.Services.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public partial class FieldData
    {
        [DataMember(Name = "boolValue")]
        public string /*guess*/ BoolValue { get; set; }

        [DataMember(Name = "dateValue")]
        public long? DateValue { get; set; }

        [DataMember(Name = "description")]
        public string /*guess*/ Description { get; set; }

        [DataMember(Name = "enable")]
        public bool /*guess*/ Enable { get; set; }

        [DataMember(Name = "fieldId")]
        public int /*guess*/ FieldId { get; set; }

        [DataMember(Name = "fieldType")]
        public string /*guess*/ FieldType { get; set; }

        [DataMember(Name = "floatValue")]
        public string /*guess*/ FloatValue { get; set; }

        [DataMember(Name = "identifier")]
        public string /*guess*/ Identifier { get; set; }

        [DataMember(Name = "intValue")]
        public string /*guess*/ IntValue { get; set; }

        [DataMember(Name = "itemId")]
        public int /*guess*/ ItemId { get; set; }

        [DataMember(Name = "mandatory")]
        public string Mandatory { get; set; }

        [DataMember(Name = "name")]
        public string /*guess*/ Name { get; set; }

        [DataMember(Name = "order")]
        public int /*guess*/ Order { get; set; }

        [DataMember(Name = "stringValue")]
        public string StringValue { get; set; }

        [DataMember(Name = "type")]
        public string Type { get; set; }

        [DataMember(Name = "visible")]
        public bool /*guess*/ Visible { get; set; }
    }
}

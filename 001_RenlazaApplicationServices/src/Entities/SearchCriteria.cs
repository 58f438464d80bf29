/*
 * Describes one search condition as a data contract: a field name and value, an operator name and
 * value, a typed value and its display name. Every member is a string except Type.
 */
namespace Renlaza.Application.Services.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public partial class SearchCriteria
    {
        [DataMember(Name = "fieldName")]
        public string FieldName { get; set; }

        [DataMember(Name = "fieldValue")]
        public string FieldValue { get; set; }

        [DataMember(Name = "operatorName")]
        public string OperatorName { get; set; }

        [DataMember(Name = "operatorValue")]
        public string OperatorValue { get; set; }

        /// <summary>
        /// Uses the FieldType enum from Renlaza.ASMS.Entities. Nothing here checks that Value or
        /// FieldValue actually parse as that type.
        /// </summary>
        [DataMember(Name = "type")]
        public Renlaza.ASMS.Entities.FieldType Type { get; set; }

        [DataMember(Name = "value")]
        public string Value { get; set; }

        [DataMember(Name = "valueName")]
        public string ValueName { get; set; }
    }
}

/*
 * Carries one changed field of a history entry as its name with old and new values, all kept as
 * text whatever type the field has.
 */
namespace Renlaza.Application.Services.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public partial class HistoryDetailInfo
    {
        [DataMember(Name = "fieldName")]
        public string FieldName { get; set; }

        [DataMember(Name = "newValue")]
        public string NewValue { get; set; }

        [DataMember(Name = "oldValue")]
        public string OldValue { get; set; }
    }
}

/*
 * Data contract for an article's additional-field values, serialized under camelCase member names;
 * the flag travels as an int, the date as a nullable long and the integer value as a short.
 */
namespace Renlaza.Application.Services.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public partial class FieldArticle
    {
        [DataMember(Name = "additionalBool")]
        public int AdditionalBool { get; set; }

        [DataMember(Name = "additionalDate")]
        public long? AdditionalDate { get; set; }

        [DataMember(Name = "additionalFloat")]
        public double AdditionalFloat { get; set; }

        [DataMember(Name = "additionalInt")]
        public short AdditionalInt { get; set; }

        [DataMember(Name = "additionalString")]
        public string AdditionalString { get; set; }
    }
}

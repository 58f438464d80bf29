namespace Renlaza.Application.Services.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public partial class FieldArticle
    {
        [DataMember(Name = "additionalBool")]
        public string /*guess*/ AdditionalBool { get; set; }

        [DataMember(Name = "additionalDate")]
        public long? AdditionalDate { get; set; }

        [DataMember(Name = "additionalFloat")]
        public string /*guess*/ AdditionalFloat { get; set; }

        [DataMember(Name = "additionalInt")]
        public string /*guess*/ AdditionalInt { get; set; }

        [DataMember(Name = "additionalString")]
        public string /*guess*/ AdditionalString { get; set; }
    }
}

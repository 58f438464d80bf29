/*
 * Links an item and a question to a response. Response is nullable, so a missing response
 * serializes as null, while both ids default to 0.
 */
namespace Renlaza.Application.Services.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public partial class RiskInfo
    {
        [DataMember(Name = "itemId")]
        public int ItemId { get; set; }

        [DataMember(Name = "questionId")]
        public int QuestionId { get; set; }

        [DataMember(Name = "response")]
        public int? Response { get; set; }
    }
}

namespace Renlaza.Application.Services.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public partial class ApprovalInfo
    {
        [DataMember(Name = "approvalDate")]
        public long? ApprovalDate { get; set; }

        [DataMember(Name = "approvalId")]
        public int /*guess*/ ApprovalId { get; set; }

        [DataMember(Name = "description")]
        public string /*guess*/ Description { get; set; }

        [DataMember(Name = "groupId")]
        public int /*guess*/ GroupId { get; set; }

        [DataMember(Name = "groupName")]
        public string /*guess*/ GroupName { get; set; }

        [DataMember(Name = "itemId")]
        public int /*guess*/ ItemId { get; set; }

        [DataMember(Name = "result")]
        public int? Result { get; set; }

        [DataMember(Name = "resultId")]
        public int /*guess*/ ResultId { get; set; }

        [DataMember(Name = "stateId")]
        public int /*guess*/ StateId { get; set; }

        [DataMember(Name = "stateName")]
        public string /*guess*/ StateName { get; set; }

        [DataMember(Name = "stringStateColor")]
        public string /*guess*/ StringStateColor { get; set; }

        [DataMember(Name = "userId")]
        public int /*guess*/ UserId { get; set; }

        [DataMember(Name = "userName")]
        public string /*guess*/ UserName { get; set; }

        [DataMember(Name = "votedDate")]
        public long? VotedDate { get; set; }
    }
}

/*
 * Carries one approval vote on an item in a single contract, with ids next to their display names
 * and the state color as text.
 */
namespace Renlaza.Application.Services.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public partial class ApprovalInfo
    {
        /// <summary>
        /// ApprovalDate and VotedDate are separate nullable longs, so either can be absent on its
        /// own; nothing here checks how the two relate.
        /// </summary>
        [DataMember(Name = "approvalDate")]
        public long? ApprovalDate { get; set; }

        [DataMember(Name = "approvalId")]
        public int ApprovalId { get; set; }

        [DataMember(Name = "description")]
        public string Description { get; set; }

        [DataMember(Name = "groupId")]
        public int GroupId { get; set; }

        [DataMember(Name = "groupName")]
        public string GroupName { get; set; }

        [DataMember(Name = "itemId")]
        public int ItemId { get; set; }

        /// <summary>
        /// Result is nullable while ResultId is a plain int, so an absent result reads as null but
        /// an absent resultId reads as 0.
        /// </summary>
        [DataMember(Name = "result")]
        public int? Result { get; set; }

        [DataMember(Name = "resultId")]
        public int ResultId { get; set; }

        [DataMember(Name = "stateId")]
        public int StateId { get; set; }

        [DataMember(Name = "stateName")]
        public string StateName { get; set; }

        [DataMember(Name = "stringStateColor")]
        public string StringStateColor { get; set; }

        [DataMember(Name = "userId")]
        public int UserId { get; set; }

        [DataMember(Name = "userName")]
        public string UserName { get; set; }

        [DataMember(Name = "votedDate")]
        public long? VotedDate { get; set; }
    }
}

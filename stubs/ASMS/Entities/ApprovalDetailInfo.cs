// Stand-in for the maker's Renlaza.ASMS.Entities.ApprovalDetailInfo: the members the project calls.
namespace Renlaza.ASMS.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class ApprovalDetailInfo
    {
        public DateTime? ApprovalDate { get; set; }

        public int /*guess*/ ApprovalId { get; set; }

        public string /*guess*/ Description { get; set; }

        public int /*guess*/ GroupId { get; set; }

        public string /*guess*/ GroupName { get; set; }

        public int /*guess*/ ItemId { get; set; }

        public int? Result { get; set; }

        public int ResultId { get; set; }

        public int StatusId { get; set; }

        public string /*guess*/ StatusName { get; set; }

        public string /*guess*/ StringStatusColor { get; set; }

        public int /*guess*/ UserId { get; set; }

        public string /*guess*/ UserName { get; set; }

        public DateTime? VotedDate { get; set; }
    }
}

// Stand-in for the maker's Renlaza.ASMS.Entities.ApprovalDetailInfo: the members the project calls.
namespace Renlaza.ASMS.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class ApprovalDetailInfo
    {
        public DateTime? ApprovalDate { get; set; }

        public int ApprovalId { get; set; }

        public string Description { get; set; }

        public int GroupId { get; set; }

        public string GroupName { get; set; }

        public int ItemId { get; set; }

        public int? Result { get; set; }

        public int ResultId { get; set; }

        public int StatusId { get; set; }

        public string StatusName { get; set; }

        public string StringStatusColor { get; set; }

        public int UserId { get; set; }

        public string UserName { get; set; }

        public DateTime? VotedDate { get; set; }
    }
}

// Stand-in for the maker's Renlaza.ASMS.Entities.ApprovalInfo: the members the project calls.
namespace Renlaza.ASMS.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class ApprovalInfo
    {
        public int Active { get; set; }

        public int StatusId { get; set; }
    }
}

// Stand-in for the maker's Renlaza.ASMS.Entities.StatusReasonInfo: the members the project calls.
namespace Renlaza.ASMS.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class StatusReasonInfo
    {
        public int? Id { get; set; }

        public string Name { get; set; }

        public int? TransitionId { get; set; }
    }
}

// Stand-in for the maker's Renlaza.ASDK.Entities.MetricInfo: the members the project calls.
namespace Renlaza.ASDK.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class MetricInfo
    {
        public DateTime? LastDate { get; set; }

        public int? LimitType { get; set; }

        public ScheduleInfo Schedule { get; set; }
    }
}

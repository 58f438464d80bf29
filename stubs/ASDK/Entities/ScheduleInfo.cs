// Stand-in for the maker's Renlaza.ASDK.Entities.ScheduleInfo: the execution schedule of a metric (MetricInfo.Schedule).
namespace Renlaza.ASDK.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class ScheduleInfo
    {
        public DateTime? EndDate { get; set; }

        public int Id { get; set; }

        public DateTime? LastExecutionDate { get; set; }

        public string Name { get; set; }

        public DateTime? StartDate { get; set; }
    }
}

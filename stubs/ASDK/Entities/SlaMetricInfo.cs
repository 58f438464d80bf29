// Stand-in for the maker's Renlaza.ASDK.Entities.SlaMetricInfo: the members the project calls.
namespace Renlaza.ASDK.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class SlaMetricInfo
    {
        public decimal? Limit { get; set; }

        public int MetricId { get; set; }

        public string MetricName { get; set; }
    }
}

// Stand-in for the maker's Renlaza.ASDK.Entities.MetricDataInfo: the members the project calls.
namespace Renlaza.ASDK.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class MetricDataInfo
    {
        public int MetricId { get; set; }

        public int ServiceId { get; set; }

        public decimal Value { get; set; }
    }
}

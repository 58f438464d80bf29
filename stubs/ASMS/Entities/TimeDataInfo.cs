// Stand-in for the maker's Renlaza.ASMS.Entities.TimeDataInfo: the members the project calls.
namespace Renlaza.ASMS.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class TimeDataInfo
    {
        public RenlazaType? ContractType { get; set; }

        public DateTime? EndDate { get; set; }

        public DateTime? EstimatedDate { get; set; }

        public double? EstimatedTime { get; set; }

        public DateTime? LastShot { get; set; }

        public double? Progress { get; set; }

        public DateTime? StartDate { get; set; }

        public double? Time { get; set; }

        public int? TimeId { get; set; }

        public string TimeName { get; set; }
    }
}

// Stand-in for the maker's Renlaza.CMDB.Entities.DepreciationInfo: the members the project calls.
namespace Renlaza.CMDB.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class DepreciationInfo
    {
        public DateTime? FinalDate { get; set; }

        public decimal Value { get; set; }

        public decimal ValueBook { get; set; }

        public decimal ValueTotal { get; set; }
    }
}

// Stand-in for the maker's Renlaza.ASMS.Entities.RiskInfo: the members the project calls.
namespace Renlaza.ASMS.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class RiskInfo
    {
        public int? HighRange { get; set; }

        public int Id { get; set; }

        public bool IsActive { get; set; }

        public int? LowRange { get; set; }

        public int? ModelId { get; set; }

        public string ModelName { get; set; }

        public string Name { get; set; }

        public int? StatusId { get; set; }

        public string StatusName { get; set; }
    }
}

// Stand-in for the maker's Renlaza.ASMS.Entities.CostCenterInfo: the members the project calls.
namespace Renlaza.ASMS.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class CostCenterInfo
    {
        public string Code { get; set; }

        public string Description { get; set; }

        public int Id { get; set; }

        public string Name { get; set; }

        public int? ParentId { get; set; }
    }
}

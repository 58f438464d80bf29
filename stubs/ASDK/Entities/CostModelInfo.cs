// Stand-in for the maker's Renlaza.ASDK.Entities.CostModelInfo: the members the project calls.
namespace Renlaza.ASDK.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class CostModelInfo
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public int? ProjectId { get; set; }

        public Renlaza.Common.Entities.CostModelType? Type { get; set; }
    }
}

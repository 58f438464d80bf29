// Stand-in for the maker's Renlaza.ASDK.Entities.SlaRelationInfo: the members the project calls.
namespace Renlaza.ASDK.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class SlaRelationInfo
    {
        public int ItemId { get; set; }

        public string ItemName { get; set; }

        public int ServiceId { get; set; }

        public string ServiceName { get; set; }

        public int? SlaId { get; set; }

        public string SlaName { get; set; }
    }
}

// Stand-in for the maker's Renlaza.ASMS.Entities.InterfaceDataInfo: the members the project calls.
namespace Renlaza.ASMS.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class InterfaceDataInfo
    {
        public bool Enable { get; set; }

        public int InterfaceId { get; set; }

        public string Label { get; set; }

        public bool Mandatory { get; set; }

        public string Member { get; set; }

        public string Resource { get; set; }

        public bool Visible { get; set; }
    }
}

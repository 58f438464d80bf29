// Stand-in for the maker's Renlaza.ASMS.Entities.InterfaceInfo: the members the project calls.
namespace Renlaza.ASMS.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class InterfaceInfo
    {
        public int Id { get; set; }

        public string Label { get; set; }

        public string Name { get; set; }
    }
}

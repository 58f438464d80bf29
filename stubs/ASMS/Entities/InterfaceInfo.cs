// Stand-in for the maker's Renlaza.ASMS.Entities.InterfaceInfo: the members the project calls.
namespace Renlaza.ASMS.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class InterfaceInfo
    {
        public int /*guess*/ Id { get; set; }

        public string /*guess*/ Label { get; set; }

        public string /*guess*/ Name { get; set; }
    }
}

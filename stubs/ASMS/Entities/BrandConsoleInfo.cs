// Stand-in for the maker's Renlaza.ASMS.Entities.BrandConsoleInfo: the members the project calls.
namespace Renlaza.ASMS.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class BrandConsoleInfo
    {
        public int? BrandId { get; set; }

        public Dictionary<string, string> Carusel { get; set; }

        public Dictionary<string, string> Colors { get; set; }

        public string File { get; set; }

        public Dictionary<string, string> Images { get; set; }

        public Dictionary<string, string> Texts { get; set; }
    }
}

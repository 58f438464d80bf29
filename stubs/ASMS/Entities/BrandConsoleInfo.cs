// Stand-in for the maker's Renlaza.ASMS.Entities.BrandConsoleInfo: the members the project calls.
namespace Renlaza.ASMS.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class BrandConsoleInfo
    {
        public int? BrandId { get; set; }

        public string /*guess*/ Carusel { get; set; }

        public string /*guess*/ Colors { get; set; }

        public string File { get; set; }

        public string /*guess*/ Images { get; set; }

        public string /*guess*/ Texts { get; set; }
    }
}

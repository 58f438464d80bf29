// Stand-in for the maker's Renlaza.ASMS.Entities.BannerInfo: the members the project calls.
namespace Renlaza.ASMS.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class BannerInfo
    {
        public int Active { get; set; }

        public string /*guess*/ Description { get; set; }

        public int /*guess*/ Id { get; set; }

        public string /*guess*/ Name { get; set; }

        public int /*guess*/ ProjectId { get; set; }

        public string /*guess*/ Text { get; set; }
    }
}

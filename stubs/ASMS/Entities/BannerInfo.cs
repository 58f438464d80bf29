// Stand-in for the maker's Renlaza.ASMS.Entities.BannerInfo: the members the project calls.
namespace Renlaza.ASMS.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class BannerInfo
    {
        public int Active { get; set; }

        public string Description { get; set; }

        public int Id { get; set; }

        public string Name { get; set; }

        public int ProjectId { get; set; }

        public string Text { get; set; }
    }
}

// Stand-in for the maker's Renlaza.ASS.Entities.HitInfo: the members the project calls.
namespace Renlaza.ASS.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class HitInfo
    {
        public int ArticleId { get; set; }

        public int UserId { get; set; }
    }
}

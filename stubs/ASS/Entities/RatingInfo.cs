// Stand-in for the maker's Renlaza.ASS.Entities.RatingInfo: the members the project calls.
namespace Renlaza.ASS.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class RatingInfo
    {
        public int ArticleId { get; set; }

        public string Comment { get; set; }

        public DateTime Created { get; set; }

        public int UserId { get; set; }

        public int Value { get; set; }
    }
}

// Stand-in for the maker's Renlaza.ASS.Entities types that the project names (skeleton; members in the files beside).
namespace Renlaza.ASS.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class ArticleInfo
    {
    }

    public partial class HitInfo
    {
    }

    public partial class RatingInfo
    {
    }
}

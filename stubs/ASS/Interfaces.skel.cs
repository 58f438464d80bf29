// Stand-in for the maker's Renlaza.ASS.Interfaces types that the project names (skeleton; members in the files beside).
namespace Renlaza.ASS.Interfaces
{
    using System;
    using System.Collections.Generic;

    public partial interface IArticle
    {
    }
}

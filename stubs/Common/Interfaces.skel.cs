// Stand-in for the maker's Renlaza.Common.Interfaces types that the project names (skeleton; members in the files beside).
namespace Renlaza.Common.Interfaces
{
    using System;
    using System.Collections.Generic;

    public partial interface IAuthProvider
    {
    }
}

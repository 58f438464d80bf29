// Stand-in for the maker's Renlaza.CMDB.Interfaces types that the project names (skeleton; members in the files beside).
namespace Renlaza.CMDB.Interfaces
{
    using System;
    using System.Collections.Generic;

    public partial interface IBaseLine
    {
    }

    public partial interface ICI
    {
    }

    public partial interface IComponent
    {
    }
}

// Stand-in for the maker's Renlaza.ASMS.Interfaces types that the project names (skeleton; members in the files beside).
namespace Renlaza.ASMS.Interfaces
{
    using System;
    using System.Collections.Generic;

    public partial interface IHistory
    {
    }

    public partial interface IRisk
    {
    }

    public partial interface IMetrics
    {
    }
}

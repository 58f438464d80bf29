// Stand-in for the maker's Renlaza.CMDB.Interfaces.IBaseLine: the members the project calls.
namespace Renlaza.CMDB.Interfaces
{
    using System;
    using System.Collections.Generic;

    public partial interface IBaseLine
    {
        void Restore(int id);
    }
}

// Stand-in for the maker's Renlaza.CMDB.Entities.CIOpenedInfo: a CI as returned by the open-CI searches (a kind of CIInfo).
namespace Renlaza.CMDB.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class CIOpenedInfo : CIInfo
    {
    }
}

// Stand-in for the maker's Renlaza.CMDB.Entities types that the project names (skeleton; members in the files beside).
namespace Renlaza.CMDB.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class CIInfo
    {
    }

    public partial class ComponentInfo
    {
    }

    public partial class CIOpenedInfo
    {
    }

    public partial class DepreciationInfo
    {
    }
}

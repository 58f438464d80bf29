// Stand-in for the maker's Renlaza.CMDB.Business.Rules types that the project names (skeleton; members in the files beside).
namespace Renlaza.CMDB.Business.Rules
{
    using System;
    using System.Collections.Generic;

    public partial class Depreciation
    {
    }
}

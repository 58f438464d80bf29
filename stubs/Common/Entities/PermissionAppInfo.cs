// Stand-in for the maker's Renlaza.Common.Entities.PermissionAppInfo: the members the project calls.
namespace Renlaza.Common.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class PermissionAppInfo
    {
        public int Id { get; set; }

        public string Name { get; set; }
    }
}

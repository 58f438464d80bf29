// Stand-in for the maker's Renlaza.Common.Security.RenlazaPrincipal: the members the project calls.
namespace Renlaza.Common.Security
{
    using System;
    using System.Collections.Generic;

    public partial class RenlazaPrincipal
    {
        public static RenlazaPrincipal Current { get; set; }

        public RenlazaIdentity RenlazaIdentity { get; set; }

        public List<Renlaza.Common.Entities.PermissionAppInfo> Permissions { get; set; }

        public int TenantId { get; set; }

        public string Token { get; set; }

        public bool HasPermission(string permissionKey)
        {
            throw new NotImplementedException();
        }
    }
}

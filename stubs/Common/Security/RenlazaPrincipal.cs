// Stand-in for the maker's Renlaza.Common.Security.RenlazaPrincipal: the signed-in user of a request,
// with the permissions of their roles and their session token.
namespace Renlaza.Common.Security
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Security;
    using System.Security.Principal;

    public partial class RenlazaPrincipal : IPrincipal
    {
        /// <summary>
        /// The principal of the current request: the one its session started, else the one whose
        /// token the request carries. A request with no live session is refused.
        /// </summary>
        public static RenlazaPrincipal Current
        {
            get { return Sessions.Current ?? throw new SecurityException("InvalidSession"); }
            set { Sessions.Current = value; }
        }

        public RenlazaIdentity RenlazaIdentity { get; set; }

        public IIdentity Identity => RenlazaIdentity;

        public List<Renlaza.Common.Entities.PermissionAppInfo> Permissions { get; set; }

        public int TenantId { get; set; }

        public string Token { get; set; }

        /// <summary>
        /// Whether one of the user's roles grants the permission.
        /// </summary>
        public bool HasPermission(string permissionKey)
        {
            return Permissions != null && Permissions.Any(x => string.Equals(x.Name, permissionKey, StringComparison.OrdinalIgnoreCase));
        }

        public bool IsInRole(string role) => HasPermission(role);
    }
}

// Stand-in for the maker's session handling: the live sessions by token, and the principal of the
// request in hand (set when its session starts, else found from the token in its Authorization header).
namespace Renlaza.Common.Security
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Linq;
    using System.Security;
    using System.ServiceModel;
    using System.ServiceModel.Web;
    using System.Web;
    using Renlaza.ASMS.Entities;
    using Renlaza.Common.Entities;
    using Renlaza.Stubs;

    /// <summary>
    /// A user's sign-in data: password, authentication provider and roles.
    /// </summary>
    public class UserCredential
    {
        public int UserId { get; set; }

        public int ProviderId { get; set; }

        public string Password { get; set; }

        public List<string> Roles { get; set; } = new List<string>();
    }

    /// <summary>
    /// A role and the permissions it grants, by name.
    /// </summary>
    public class RoleInfo
    {
        public string Name { get; set; }

        public List<string> Permissions { get; set; } = new List<string>();
    }

    /// <summary>
    /// The live sessions.
    /// </summary>
    public static class Sessions
    {
        private const string ItemKey = "Renlaza.Principal";

        private static readonly ConcurrentDictionary<string, RenlazaPrincipal> Live = new ConcurrentDictionary<string, RenlazaPrincipal>();

        [ThreadStatic]
        private static RenlazaPrincipal threadPrincipal;

        /// <summary>
        /// The principal of the request in hand, or null.
        /// </summary>
        public static RenlazaPrincipal Current
        {
            get
            {
                var items = HttpContext.Current?.Items;
                var principal = items != null ? items[ItemKey] as RenlazaPrincipal : threadPrincipal;
                return principal ?? FromToken(RequestToken());
            }

            set
            {
                var items = HttpContext.Current?.Items;
                if (items != null)
                {
                    items[ItemKey] = value;
                }
                else
                {
                    threadPrincipal = value;
                }
            }
        }

        /// <summary>
        /// Checks the user's name and password with the provider and opens a session for them.
        /// </summary>
        public static RenlazaPrincipal Start(string userName, string password, int providerId)
        {
            var user = Store.Table<UserInfo>().FirstOrDefault(x => string.Equals(x.UserName, userName, StringComparison.OrdinalIgnoreCase));
            var credential = user == null ? null : Store.Table<UserCredential>().FirstOrDefault(x => x.UserId == user.Id && (providerId == 0 || x.ProviderId == providerId));
            if (credential == null || credential.Password != password || user.Active == 0)
            {
                throw new SecurityException("InvalidUserOrPassword");
            }

            var permissions = Store.Table<RoleInfo>().Where(r => credential.Roles.Contains(r.Name)).SelectMany(r => r.Permissions).Distinct().ToList();
            var principal = new RenlazaPrincipal
            {
                RenlazaIdentity = new RenlazaIdentity { Id = user.Id, Name = user.UserName, ProviderId = credential.ProviderId, TimeZone = TimeZoneInfo.Utc },
                Permissions = Store.Table<PermissionAppInfo>().Where(p => permissions.Contains(p.Name)).ToList(),
                Token = Guid.NewGuid().ToString("N"),
            };
            Live[principal.Token] = principal;
            Current = principal;
            return principal;
        }

        /// <summary>
        /// Ends the session of the request in hand.
        /// </summary>
        public static void End()
        {
            var principal = Current;
            if (principal?.Token != null)
            {
                RenlazaPrincipal ended;
                Live.TryRemove(principal.Token, out ended);
            }

            Current = null;
        }

        /// <summary>
        /// The principal whose session has that token, or null.
        /// </summary>
        public static RenlazaPrincipal FromToken(string token)
        {
            RenlazaPrincipal principal;
            return !string.IsNullOrEmpty(token) && Live.TryGetValue(token, out principal) ? principal : null;
        }

        /// <summary>
        /// The token in the Authorization header of the request in hand.
        /// </summary>
        public static string RequestToken()
        {
            var token = OperationContext.Current != null ? WebOperationContext.Current?.IncomingRequest.Headers["Authorization"] : null;
            return token ?? HttpContext.Current?.Request.Headers["Authorization"];
        }
    }
}

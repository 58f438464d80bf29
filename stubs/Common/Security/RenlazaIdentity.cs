// Stand-in for the maker's Renlaza.Common.Security.RenlazaIdentity: who the signed-in user is.
namespace Renlaza.Common.Security
{
    using System;
    using System.Security.Principal;

    public partial class RenlazaIdentity : IIdentity
    {
        /// <summary>
        /// The identity of the current request's principal.
        /// </summary>
        public static RenlazaIdentity Current => RenlazaPrincipal.Current.RenlazaIdentity;

        public int Id { get; set; }

        public string Name { get; set; }

        public int ProviderId { get; set; }

        public TimeZoneInfo TimeZone { get; set; }

        public string AuthenticationType => "Renlaza";

        public bool IsAuthenticated => true;
    }
}

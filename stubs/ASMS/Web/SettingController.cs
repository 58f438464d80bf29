// Stand-in for the maker's Renlaza.ASMS.Web.SettingController: prepares the signed-in user's settings
// for the session.
namespace Renlaza.ASMS.Web
{
    using System;
    using Renlaza.Common.Security;

    public static partial class SettingController
    {
        /// <summary>
        /// Makes sure the session of the request in hand is live; the stand-in keeps no other per-session settings.
        /// </summary>
        public static void StartSession()
        {
            _ = RenlazaPrincipal.Current;
        }
    }
}

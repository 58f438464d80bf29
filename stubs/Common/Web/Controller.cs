// Stand-in for the maker's Renlaza.Common.Web.Controller: the platform's sign-in and sign-out of the
// current request's user.
namespace Renlaza.Common.Web
{
    using System.Web;
    using Renlaza.Common.Security;

    public static partial class Controller
    {
        /// <summary>
        /// The platform's session handling for the signed-in user.
        /// </summary>
        public static class Authentication
        {
            /// <summary>
            /// Checks the name and password and opens a session; the request's principal is then the user's.
            /// </summary>
            public static void StartSession(string userName, string password, int providerId)
            {
                var principal = Sessions.Start(userName, password, providerId);
                if (HttpContext.Current != null)
                {
                    HttpContext.Current.User = principal;
                }
            }

            /// <summary>
            /// Ends the current request's session.
            /// </summary>
            public static void CloseSession()
            {
                Sessions.End();
            }
        }
    }
}

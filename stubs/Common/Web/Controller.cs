// Stand-in for the maker's Renlaza.Common.Web.Controller: the members the project calls.
namespace Renlaza.Common.Web
{
    using System;
    using System.Collections.Generic;

    public static partial class Controller
    {
        /// <summary>
        /// The platform's session handling for the signed-in user.
        /// </summary>
        public static class Authentication
        {
            public static void StartSession(string userName, string password, int providerId)
            {
                throw new NotImplementedException();
            }

            public static void CloseSession()
            {
                throw new NotImplementedException();
            }
        }
    }
}

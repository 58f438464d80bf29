// Stand-in for the maker's Renlaza.Common.SSO.OpenIdClient: the members the project calls.
namespace Renlaza.Common.SSO
{
    using System;
    using System.Collections.Generic;

    public static partial class OpenIdClient
    {
        public static IdToken CreateSelfIssuedToken(string p0, int userIdentityId)
        {
            throw new NotImplementedException();
        }
    }
}

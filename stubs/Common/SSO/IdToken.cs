// Stand-in for the maker's Renlaza.Common.SSO.IdToken: the members the project calls.
namespace Renlaza.Common.SSO
{
    using System;
    using System.Collections.Generic;

    public partial class IdToken
    {
        public string Encode(string issuerKey)
        {
            throw new NotImplementedException();
        }
    }
}

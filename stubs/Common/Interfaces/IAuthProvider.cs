// Stand-in for the maker's Renlaza.Common.Interfaces.IAuthProvider: the members the project calls.
namespace Renlaza.Common.Interfaces
{
    using System;
    using System.Collections.Generic;

    public partial interface IAuthProvider
    {
        Renlaza.Common.Entities.AuthProviderInfo Get(int providerId);
    }
}

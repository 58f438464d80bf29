// Stand-in for the maker's Renlaza.Common.Entities.AuthProviderInfo: an authentication provider, as IAuthProvider.Get gives it.
namespace Renlaza.Common.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class AuthProviderInfo
    {
        public int Id { get; set; }

        public string Name { get; set; }
    }
}

// Stand-in for the maker's authentication provider service: the providers an administrator set up, from the store.
namespace Renlaza.Common.Business
{
    using System.Linq;
    using Renlaza.Common.Entities;
    using Renlaza.Common.Interfaces;
    using Renlaza.Stubs;

    /// <summary>
    /// Authentication providers.
    /// </summary>
    public class AuthProviderBusiness : IAuthProvider
    {
        public AuthProviderInfo Get(int providerId)
        {
            return Store.Table<AuthProviderInfo>().FirstOrDefault(x => x.Id == providerId);
        }
    }
}

// Stand-in for the maker's single sign-on client (OpenId issuer settings).
namespace Renlaza.Common.Configuration
{
    /// <summary>
    /// Who issues the application's tokens, the key that signs them and the header that carries them.
    /// </summary>
    public class IssuerConfiguration
    {
        public string Issuer { get; set; }

        public string IssuerKey { get; set; }

        public string Header { get; set; }
    }
}

namespace Renlaza.Common.SSO
{
    using Renlaza.Common.Configuration;

    /// <summary>
    /// The OpenId client of the application.
    /// </summary>
    public static partial class OpenIdClient
    {
        public static IssuerConfiguration IssuerConfiguration { get; set; }
    }
}

// Stand-in for the maker's Renlaza.Common.SSO.OpenIdClient: issues the application's own tokens.
namespace Renlaza.Common.SSO
{
    using System;

    public static partial class OpenIdClient
    {
        /// <summary>
        /// A token for the subject ("provider\user"), issued now by the configured issuer, valid for five minutes.
        /// </summary>
        public static IdToken CreateSelfIssuedToken(string subject, int userIdentityId)
        {
            var now = DateTimeOffset.UtcNow;
            return new IdToken
            {
                Issuer = IssuerConfiguration?.Issuer,
                Subject = subject,
                UserId = userIdentityId,
                IssuedAt = now.ToUnixTimeSeconds(),
                Expires = now.AddMinutes(5).ToUnixTimeSeconds(),
            };
        }
    }
}

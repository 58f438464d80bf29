// Stand-in for the maker's Renlaza.Common.Web.AuthorizationPolicy: gives a request the principal of the
// session whose token its Authorization header carries.
namespace Renlaza.Common.Web
{
    using System;
    using System.Collections.Generic;
    using System.IdentityModel.Claims;
    using System.IdentityModel.Policy;
    using System.Security.Principal;
    using System.Threading;
    using Renlaza.Common.Security;

    public class AuthorizationPolicy : IAuthorizationPolicy
    {
        public string Id { get; } = Guid.NewGuid().ToString();

        public ClaimSet Issuer => ClaimSet.System;

        public bool Evaluate(EvaluationContext evaluationContext, ref object state)
        {
            var principal = Sessions.FromToken(Sessions.RequestToken());
            Sessions.Current = principal;
            Thread.CurrentPrincipal = (IPrincipal)principal ?? new GenericPrincipal(new GenericIdentity(string.Empty), new string[0]);
            evaluationContext.Properties["Principal"] = Thread.CurrentPrincipal;
            return true;
        }
    }
}

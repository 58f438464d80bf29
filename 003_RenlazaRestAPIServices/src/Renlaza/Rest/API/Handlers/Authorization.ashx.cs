/*
 * An HTTP handler that reads a target url, a user name and a provider id from the query string and
 * sends a CreateTokenCommand through the base class's Send to obtain a token. It then redirects
 * the browser. Without "internal", it appends the token to the target url as id_token. With
 * "internal", it sends the browser back to this handler's own path, carrying id_token and the
 * original url.
 */
namespace Renlaza.Rest.API.Handlers
{
    using System;
    using System.Collections.Specialized;
    using System.Web;
    using System.Web.SessionState;
    using Application.Services.Authentication;
    using Infraestructure;

    /// <summary>
    /// Define la clase <see cref="Authorization" />.
    /// </summary>
    public class Authorization : AuthenticatedWebServiceBase, IHttpHandler
    {
        #region Methods

        /// <summary>
        /// The ProcessRequest.
        /// </summary>
        /// <param name="context">The context<see cref="HttpContext" />.</param>
        public void ProcessRequest(HttpContext context)
        {
            NameValueCollection nvc = context.Request.QueryString;
            string redirectUrl = nvc["url"];
            string userName = nvc["username"];
            string providerId = nvc["providerid"];
            string internalRedirect = nvc["internal"];
            
            // With no url parameter nothing is written and no redirect happens, so the response
            // stays empty.
            if (!string.IsNullOrEmpty(redirectUrl))
            {
                var token = CreateToken(userName, providerId);
                // When creation fails, returns null or reports a false Result, the browser is
                // still redirected, to the original url unchanged.
                if (token != null && token.Result)
                {
                    if (string.IsNullOrWhiteSpace(internalRedirect))
                    {
                        // Example: url "/a?b=1" with token T gives "/a?b=1&id_token=T", and url
                        // "/a" gives "/a?id_token=T".
                        redirectUrl = $"{redirectUrl}{(redirectUrl.Contains("?") ? "&" : "?")}id_token={token.Token}";
                    }
                    else
                    {
                        // ParseQueryString returns a collection whose ToString URL-encodes keys
                        // and values, so the nested url travels as a single parameter.
                        NameValueCollection nvcRedirect = HttpUtility.ParseQueryString("");
                        nvcRedirect["id_token"] = token.Token;
                        nvcRedirect["url"] = redirectUrl;

                        redirectUrl = context.Request.Url.LocalPath + "?" + nvcRedirect.ToString();
                    }
                }

                // With false there is no thread abort, and CompleteRequest then skips the rest of
                // the pipeline.
                context.Response.Redirect(redirectUrl, false);
                context.ApplicationInstance.CompleteRequest();
            }
        }

        /// <summary>
        /// Gets a value indicating whether IsReusable.
        /// </summary>
        public bool IsReusable => false;

        /// <summary>
        /// Crea el respectivo token para el usuario de redireccion
        /// </summary>
        /// <param name="userName">Nombre de usuario</param>
        /// <param name="providerId">proveedor</param>
        /// <returns>Token para realizar la autenticacion posterior</returns>
        private CreateTokenCommand.Response CreateToken(string userName, string providerId)
        {
            CreateTokenCommand.Response response = null;
            try
            {
                CreateTokenCommand.Request request = new CreateTokenCommand.Request()
                {
                    UserName = userName,
                    ProviderId = providerId
                };
                response = Send<CreateTokenCommand.Response>(request);
            }
            catch (Exception ex)
            {
                // The failure goes to the base class's HandleException and the method returns
                // null, which ProcessRequest treats as no token.
                HandleException(ex, "FailureCreateToken", "AuthenticationREST", "CreateToken");
            }
            return response;
        }

        #endregion
    }
}

/*
 * Signs a user in and out through application commands. Login reads named values from a key-value
 * list, builds an authentication request, sends it and reports the outcome as a flushed list of
 * response entries. Logout deletes temporary files and then sends a close-session command. Both
 * route every exception to WebServiceBase.HandleException under the USDKAuthenticationREST service
 * name.
 */
namespace         Renlaza.Rest.API.Services.ClientServiceLayer
{
    using System;
    using System.Collections.Generic;
    using Renlaza.Application.Services.Authentication;
    using Renlaza.Application.Services.Entities.USDK;
    using Renlaza.Common;
    using Renlaza.Rest.API.Infraestructure;
    using Renlaza.Rest.API.Services.ClientServiceLayer.Entities;
    using Renlaza.Rest.API.Services.ClientServiceLayer.Interfaces;
    using Renlaza.Common.Security;
    using Renlaza.Common.Util;

    /// <summary>
    /// Authentication services
    /// </summary>
    public class Authentication : AuthenticatedWebServiceBase, IAutorization
    {
        /// <summary>
        /// Permite autenticar un usuario
        /// </summary>
        /// <param name="dataElements">lista de parametros request</param>
        /// <returns>respuesta del metodo generico</returns>
        public List<ResponseData> Login(List<ComboStringElement> dataElements)
        {
            ComboStringElement strParameter;
            ResponseDataContainer responseData = new ResponseDataContainer();
            var request = new CreateAuthenticationCommand.Request();
            try
            {
                // Field names are matched with case-sensitive Equals, so an entry named "username"
                // is not found. A missing entry leaves the request member at its default, and the
                // command is still sent.
                strParameter = dataElements.Find(i => i.Field.Equals("USERNAME"));
                if (strParameter != null)
                {
                    request.UserName = strParameter.Value;
                }

                strParameter = dataElements.Find(i => i.Field.Equals("PASSWORD"));
                if (strParameter != null)
                {
                    request.Password = strParameter.Value;
                }

                strParameter = dataElements.Find(i => i.Field.Equals("SERVERID"));
                if (strParameter != null)
                {
                    // SERVERID is the only value that is parsed; its text must convert to the
                    // integer ProviderId.
                    request.ProviderId = Validator.Parse<int>(strParameter.Value, "ProviderId");
                }

                CreateAuthenticationCommand.Response response = this.Send<CreateAuthenticationCommand.Response>(request);

                // An empty DefaultUrl in the response is treated as a failed login, and only a
                // result entry of "False" is added.
                if (string.IsNullOrEmpty(response.DefaultUrl))
                {
                    responseData.AddResponse("result", false.ToString());
                }
                else
                {
                    // On success the user id and session token are read after Send from the
                    // current identity and principal, not from the response, so they reflect the
                    // state Send leaves behind.
                    responseData.AddResponse("userId", RenlazaIdentity.Current.Id.ToString());
                    responseData.AddResponse("sessionId", RenlazaPrincipal.Current.Token.ToString());
                    responseData.AddResponse("result", true.ToString());

                    // Temporary files are cleared only after a successful login.
                    Renlaza.Application.Services.Utils.File.DeleteTempFiles(null);
                }
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureLogin", "USDKAuthenticationREST", "Create");
            }

            // Flush also runs after the catch, so after a failure it works only with the entries
            // added before that failure.
            return responseData.Flush();
        }

        /// <summary>
        /// Cierra la sesion del usuario
        /// </summary>
        /// <returns>Boleano de estado</returns>
        public bool Logout()
        {
            CloseSessionCommand.Response response = new CloseSessionCommand.Response();
            CloseSessionCommand.Request request = new CloseSessionCommand.Request();

            try
            {
                // Temporary files are deleted before the close-session command is sent. If either
                // step throws and the catch completes, Result comes from the default response.
                Renlaza.Application.Services.Utils.File.DeleteTempFiles(null);
                response = this.Send<CloseSessionCommand.Response>(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureLogout", "USDKAuthenticationREST", "CloseSession");
            }

            return response.Result;
        }
    }
}

/*
 * Signs a user in through a MediatR handler. The request is validated and a session is started
 * with user name, password and provider. For the specialist console, the session is closed again
 * unless the new principal holds the Specialist_Console permission. On success the response
 * carries the forms-authentication default URL, and the principal's token is written to the
 * outgoing Authorization header. A SecurityException is rethrown as a SecurityException with the
 * same message; any other failure becomes an ArgumentException.
 */
using Renlaza.ASMS.Entities;
using Renlaza.Common;
using Renlaza.Common.Entities;
using Renlaza.Common.Security;
using Renlaza.Common.Util;
using static Renlaza.Common.Web.Controller;
using System;
using System.ServiceModel.Web;
using System.Web.Script.Serialization;
using System.Web.Security;
using System.Web.Services;
using System.Runtime.Serialization;

namespace Renlaza.Application.Services.Authentication
{
    public class CreateAuthenticationCommand
    {
        public class Handler : MediatR.IRequestHandler<Request, Response>
        {

            public Response Handle(Request message)
            {
                Response response = new Response();
                try
                {
                    // Any ServerId sent by the caller is discarded and set to 0 before validation.
                    message.ServerId = 0;

                    Validator.Validate(message);

                    Common.Web.Controller.Authentication.StartSession(message.UserName, message.Password, message.ProviderId);
                    // _ConsoleType has no DataMember, so it is not read from the serialized
                    // request and must be set in code. Only SPECIALIST adds a check; every other
                    // value falls through.
                    switch (message._ConsoleType)
                    {
                        case RenlazaConsoleType.SPECIALIST:
                            if (!RenlazaPrincipal.Current.HasPermission("Specialist_Console"))
                            {
                                // The session is closed before throwing so that a principal
                                // without the permission does not stay signed in.
                                Common.Web.Controller.Authentication.CloseSession();
                                throw new System.Security.SecurityException("UserDontHavePermission");
                            }
                            break;
                    }
                    response.DefaultUrl = FormsAuthentication.DefaultUrl;
                    // This reads the token from the principal created by StartSession, so it must
                    // come after the session starts. WebOperationContext.Current is only available
                    // inside a WCF web operation.
                    WebOperationContext.Current.OutgoingResponse.Headers["Authorization"] = RenlazaPrincipal.Current.Token;
                }
                catch (System.Security.SecurityException ex)
                {
                    // Only the message is carried over; the original stack trace and inner
                    // exception are not kept.
                    throw new System.Security.SecurityException(ex.Message);
                }
                catch (Exception ex)
                {
                    throw new ArgumentException(ex.Message);
                }
                return response;
            }
        }

        [DataContract]
        public class Request : MediatR.IRequest<Response>
        {
            public RenlazaConsoleType _ConsoleType { get; set; }

            [DataMember(Name = "consoleType")]
            public string ConsoleType { get; set; }

            [Required()]
            [DataMember(Name = "password")]
            public string Password { get; set; }
            [DataMember(Name = "providerId")]
            public int ProviderId { get; set; }
            [Required()]
            [DataMember(Name = "userName")]
            public string UserName { get; set; }
            [DataMember(Name = "serverId")]
            public int? ServerId { get; set; }
        }
        [DataContract]
        public class Response
        {
            [DataMember(Name = "defaultUrl")]
            public string DefaultUrl { get; set; }
        }
    }
}

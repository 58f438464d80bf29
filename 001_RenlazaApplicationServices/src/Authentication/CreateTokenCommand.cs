using Renlaza.Common.SSO;
using Renlaza.Common.Util;
using MediatR;
using System.Runtime.Serialization;
using Renlaza.Common.Interfaces;
using Renlaza.Common.Security;
using System.Threading;

namespace Renlaza.Application.Services.Authentication
{
    public static class CreateTokenCommand
    {
        public class Handler : IRequestHandler<Request, Response>
        {
            public Response Handle(Request message)
            {
                Response response = new Response { Result = false };
                IAuthProvider authProvider = ASMS.Business.Factory.Resolve<IAuthProvider>();
                
                string userName = "";
                int userIdentityId = 0;
                int providerId = 0;

                // With no user name in the request, the identity of the current thread's principal
                // is used, including its identity id. Without such a principal or identity,
                // userName stays empty and no token is created.
                if (string.IsNullOrEmpty(message.UserName))
                {
                    if (Thread.CurrentPrincipal != null && Thread.CurrentPrincipal is RenlazaPrincipal)
                    {
                        RenlazaPrincipal principal = (RenlazaPrincipal)Thread.CurrentPrincipal;
                        if (principal.RenlazaIdentity != null)
                        {
                            userName = principal.RenlazaIdentity.Name;
                            providerId = principal.RenlazaIdentity.ProviderId;
                            userIdentityId = principal.RenlazaIdentity.Id;
                        }
                    }
                }
                else
                {
                    // Both request fields arrive encrypted. ProviderId must decrypt to an integer,
                    // or int.Parse throws. On this path userIdentityId stays 0.
                    userName = Encryption.Decrypt(message.UserName);
                    providerId = int.Parse(Encryption.Decrypt(message.ProviderId));
                }

                if(!string.IsNullOrEmpty(userName))
                { 
                    string providerName = authProvider.Get(providerId).Name;

                    // Example: provider Local and user admin give the string Local\admin.
                    IdToken token = OpenIdClient.CreateSelfIssuedToken($"{providerName}\\{userName}", userIdentityId);
                    response.Token = token.Encode(OpenIdClient.IssuerConfiguration.IssuerKey);
                    response.Result = true;
                }

                return response;
            }
        }

        public class Request : IRequest<Response> 
        {
            [DataMember(Name = "providerId")]
            public string ProviderId { get; set; }

            [DataMember(Name = "userName")]
            public string UserName { get; set; }
        }

        [DataContract]
        public class Response
        {
            [DataMember(Name = "token")]
            public string Token { get; set; }

            [DataMember(Name = "result")]
            public bool Result { get; set; }
        }
    }
}

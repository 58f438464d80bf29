/*
 * Starts the remember-password process for a user name. The user service first checks that such a
 * user exists, and only then is the authentication service called.
 */
using MediatR;
using System;
using System.Runtime.Serialization;
using Renlaza.ASMS.Business;
using Renlaza.ASMS.Interfaces;

namespace Renlaza.Application.Services.Authentication
{
    public static class RememberPasswordCommand
    {
        public class Handler : IRequestHandler<Request, Response>
        {
            public Response Handle(Request message)
            {
                var response = new Response();

                IAuthentication serviceAuth = Factory.Resolve<IAuthentication>();

                IUser serviceUser = Factory.Resolve<IUser>();

                // An unknown user name throws an ArgumentException with the message key
                // UserNameDidNotFound instead of returning false. Only known users reach
                // RememberPassword, and its return value becomes Result.
                if (serviceUser.GetbyUserName(message.UserName) != null)
                {
                    response.Result = serviceAuth.RememberPassword(message.UserName);
                }
                else
                {
                    throw new ArgumentException ("UserNameDidNotFound");
                }

                return response;
            }
        }

        public class Request : IRequest<Response>
        {
            public string UserName { get; set; }
        }

        [DataContract]
        public class Response
        {
            [DataMember(Name = "result")]
            public bool Result { get; set; }
        }
    }
}

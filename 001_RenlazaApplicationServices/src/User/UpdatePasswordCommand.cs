using System;
using Renlaza.ASMS.Business;
using Renlaza.ASMS.Interfaces;
using Renlaza.Common.Util;
using System.Runtime.Serialization;
using MediatR;

namespace Renlaza.Application.Services.User
{
    /// <summary>
    /// Define UpdatePasswordCommand
    /// </summary>
    public static class UpdatePasswordCommand
    {
        /// <summary>
        /// Define Request 
        /// </summary>
        [DataContract]
        public class Request : IRequest<Response>
        {
            /// <summary>
            /// Obtiene o establece NewPassword
            /// </summary>
            [DataMember(Name = "newPassword")]
            [Required]
            public String NewPassword { get; set; }
            /// <summary>
            /// Obtiene o establece OldPassword
            /// </summary>
            [DataMember(Name = "oldPassword")]
            public String OldPassword { get; set; }
        }

        /// <summary>
        /// Define Response 
        /// </summary>
        [DataContract]
        public class Response
        {
            /// <summary>
            /// Obtiene o establece Result
            /// </summary>
            [DataMember(Name = "result")]
            public Boolean Result { get; set; }
        }

        /// <summary>
        /// Define Handler 
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Método Handle para la clase Handler
            /// </summary>
            /// <param name="message">Mensaje</param>
            /// <returns>Objeto Response</returns>
            public Response Handle(Request message)
            {
                Response response = new Response()
                {
                    Result = false
                };

                IAuthentication authenticationBusiness = Factory.Resolve<IAuthentication>();

                // The password changed is always the signed-in user's, so a caller cannot change
                // another user's password through this command.
                int? userId = ASMS.Entities.Generic.GetCurrentUser();

                // The platform checks the old password and answers a number greater than zero when
                // the change was made, zero or less when it was not.
                response.Result = authenticationBusiness.ChangePassword(userId, message.OldPassword, message.NewPassword) > 0;

                return response;
            }
        }
    }
}

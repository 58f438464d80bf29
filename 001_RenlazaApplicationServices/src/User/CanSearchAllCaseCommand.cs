using System;
using System.Runtime.Serialization;
using MediatR;

namespace Renlaza.Application.Services.User
{
    /// <summary>
    /// Define CanSearchAllCaseCommand
    /// </summary>
    public static class CanSearchAllCaseCommand
    {
        /// <summary>
        /// Define Request 
        /// </summary>
        [DataContract]
        public class Request : IRequest<Response>
        {
        }

        /// <summary>
        /// Define Response 
        /// </summary>
        public class Response
        {
            /// <summary>
            /// Obtiene o establece Result
            /// </summary>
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
                // Always returns false without any check, whatever the caller is.
                return new Response() { Result = false };
            }
        }
    }
}

using System.Runtime.Serialization;
using System.Xml.Serialization;
using Renlaza.ASMS.Business;
using Renlaza.ASMS.Entities;
using Renlaza.ASMS.Interfaces;
using Renlaza.Common.Exceptions;
using Renlaza.Common.Util;
using MediatR;
using IItems = Renlaza.ASDK.Interfaces.IItems;

namespace Renlaza.Application.Services.State
{
    /// <summary>
    /// Define ValidateActiveTasksCommand
    /// </summary>
    public static class ValidateActiveTasksCommand
    {
        /// <summary>
        /// Define Request 
        /// </summary>
        [DataContract]
        public class Request : IRequest<Response>
        {
            /// <summary>
            /// Obtiene o establece StateId
            /// </summary>
            [DataMember]
            [Required]
            public int StateId { get; set; }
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
            public bool Result { get; set; }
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
                // Result starts false so that a state with no matching tasks returns false without
                // further work.
                Response response = new Response { Result = false };
                var task = Factory.Resolve<ASMS.Interfaces.ITask>();

                // Only the presence of rows matters; any count above zero means the state has
                // active tasks and returns true.
                if (task.ListStatusbyStatus(message.StateId).Count > 0)
                {
                    response.Result = true;
                }

                return response;
            }
        }
    }
}

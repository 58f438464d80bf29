using System.Runtime.Serialization;
using Renlaza.ASMS.Business;
using MediatR;

namespace Renlaza.Application.Services.Alert
{
    /// <summary>
    ///     Elimina una alerta de una mesa.
    /// </summary>
    public static class DeleteCommand
    {
        /// <summary>
        /// Clase Handle de DeleteCommand
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            ///     Elimina una alerta de una mesa.
            /// </summary>
            /// <param name="message">Request DeleteCommand</param>
            /// <returns></returns>
            public Response Handle(Request message)
            {
                var response = new Response { Result = false };

                var bl = Factory.Resolve<ASMS.Interfaces.IAlarms>();

                // Deletes by id only. No check here that the alert exists.
                bl.Delete(message.Id);

                // True whenever Delete did not throw.
                response.Result = true;
                return response;
            }
        }

        /// <summary>
        ///     Root Request for DeleteCommand
        /// </summary>
        [DataContract]
        public class Request : IRequest<Response>
        {
            /// <summary>
            /// Gets or sets Id - Identificador interno de la alerta
            /// </summary>
            [DataMember(Name = "id")]
            public int Id { get; set; }
        }

        /// <summary>
        ///     Root Response for DeleteCommand
        /// </summary>
        [DataContract]
        public class Response
        {
            /// <summary> 
            ///     Gets or sets Result - Resultado de la operación.
            /// </summary>
            [DataMember(Name = "result")]
            public bool Result { get; set; }
        }
    }
}

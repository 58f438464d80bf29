using Renlaza.ASDK.Interfaces;
using Renlaza.ASMS.Business;
using MediatR;
using System.Runtime.Serialization;

namespace Renlaza.Application.Services.Item
{
    /// <summary>
    /// Nombre Comando: HasPendingTaskCommand
    /// Descripción: Commando que valida si un Item tiene una tarea asociada.
    /// Mantis: 193527
    /// </summary>
    public static class HasPendingTaskCommand
    {
        /// <summary>
        /// Mertodo Principal del comando.
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Método para ejecutar el comando
            /// </summary>
            /// <param name="message">Parámetros de entrada</param>
            /// <returns>Salida del comando</returns>
            public Response Handle(Request message)
            {
                Response packedResponse = new Response();
                // The handler does not check that the item exists; the answer is whatever
                // IItems.HasPendingTask returns.
                IItems _itemUseCases = Factory.Resolve<IItems>();

                // With StateId the check is limited to that state. Without it the overload without
                // a state is used, so a null StateId is never unwrapped.
                if (message.StateId.HasValue)
                {
                    packedResponse.Result = _itemUseCases.HasPendingTask(message.Id, message.StateId.Value);
                }
                else
                {
                    packedResponse.Result = _itemUseCases.HasPendingTask(message.Id);
                }


                // Result is assigned on both paths, so the response never relies on its default
                // false.
                return packedResponse;
            }
        }

        /// <summary>
        /// Request para ejecutar el comando HasPendingTaskCommand
        /// </summary>
        public class Request : IRequest<Response>
        {
            /// <summary>
            /// id del item a validar.
            /// </summary>
            public int Id { get; set; }

            /// <summary>
            /// Id del estado para el que se desea validar que no haya una tarea pendiente
            /// </summary>
            public int? StateId { get; set; }
        }

        /// <summary>
        /// Respuesta del comando HasPendingTaskCommand
        /// </summary>
        [DataContract]
        public class Response
        {
            /// <summary>
            /// Indica si el item en especifico al cual se le esta validado tiene una tarea pendiente.
            /// </summary>
            [DataMember(Name = "result")]
            public bool Result { get; set; }
        }
    }
}

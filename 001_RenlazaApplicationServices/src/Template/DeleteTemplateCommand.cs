using MediatR;
using System.Runtime.Serialization;
using Renlaza.ASDK.Interfaces;
using Renlaza.ASMS.Business;
using Renlaza.Common.Util;

namespace Renlaza.Application.Services.Template
{
    /// <summary>
    /// Comando Eliminar Plantilla: deletes a case template by its identifier.
    /// </summary>
    public static class DeleteTemplateCommand
    {
        /// <summary>
        /// Manejador para el comando
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Metodo que elimina la plantilla solicitada
            /// </summary>
            /// <param name="message">Parametros de entrada con el identificador de la plantilla</param>
            /// <returns>Resultado de la operacion</returns>
            public Response Handle(Request message)
            {
                Response result = new Response { Result = false };
                // The business implementation is resolved through Factory for every request, not
                // injected into the handler.
                IItemTemplate iItemTemplate = Factory.Resolve<IItemTemplate>();

                iItemTemplate.Delete(message.Id);

                // Result becomes true only after Delete returns; an exception from it propagates
                // instead of yielding false.
                result.Result = true;

                return result;
            }
        }

        /// <summary>
        /// Datos de entrada para el comando
        /// </summary>
        [DataContract]
        public class Request : IRequest<Response>
        {
            /// <summary>
            /// Identificador de la plantilla
            /// </summary>
            [Required]
            [DataMember(Name = "id")]
            public int Id { get; set; }
        }

        /// <summary>
        /// Respuesta de la eliminacion
        /// </summary>
        [DataContract]
        public class Response
        {
            /// <summary>
            /// Resultado de la operacion
            /// </summary>
            [DataMember(Name = "result")]
            public bool Result { get; set; }
        }
    }
}

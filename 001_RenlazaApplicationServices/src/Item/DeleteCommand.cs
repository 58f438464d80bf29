namespace Renlaza.Application.Services.Item
{
    using Renlaza.ASDK.Interfaces;
    using Renlaza.ASMS.Business;
    using Renlaza.Common.Util;
    using MediatR;
    using System.Runtime.Serialization;

    /// <summary>
    /// Elimina un caso
    /// </summary>
    public static class DeleteCommand
    {
        /// <summary>
        /// Maneja el request y <c>return</c> la respuesta
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Maneja la solicitud y <c>return</c> la respuesta
            /// </summary>
            /// <param name="message">Request</param>
            /// <returns>Retorna la respuesta de la operación</returns>
            public Response Handle(Request message)
            {
                // Result starts false and is set true only after Delete returns. An exception from
                // Delete propagates instead of yielding a false result.
                Response _result = new Response() { Result = false };

                IItems items = Factory.Resolve<IItems>();

                // No existence check is made here, so the outcome for an unknown id depends on
                // IItems.
                items.Delete(message.Id);

                _result.Result = true;

                return _result;
            }
        }

        /// <summary>
        /// Request para el modelo, contrato del servicio
        /// </summary>
        [DataContract]
        public class Request : IRequest<Response>
        {
            /// <summary>
            /// Identifica el caso
            /// </summary>
            [DataMember]
            [Required]
            public int Id { get; set; }
        }

        /// <summary>
        /// Response devuelve la respuesta
        /// </summary>
        [DataContract]
        public class Response
        {
            /// <summary>
            /// Obtiene o establece el resultado de la operación, es decir, confirmación
            /// </summary>
            [DataMember(Name = "result")]
            public bool Result { get; set; }
        }
    }
}

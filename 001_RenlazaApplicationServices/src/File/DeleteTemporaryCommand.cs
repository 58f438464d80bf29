namespace Renlaza.Application.Services.File
{
    using Renlaza.Application.Services.Entities;
    using Renlaza.Application.Services.Utils;
    using Renlaza.ASMS.Business;
    using Renlaza.ASMS.Entities;
    using Renlaza.ASMS.Interfaces;
    using MediatR;
    using System.Runtime.Serialization;

    /// <summary>
    /// The delete file commands.
    /// </summary>
    public static class DeleteTemporaryCommand
    {
        /// <summary>
        /// Delete comand handler.
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Metodo resolver comando.
            /// </summary>
            /// <param name="message">The message.</param>
            /// <returns>
            /// The <see cref="Response"/>.
            /// </returns>
            public Response Handle(Request message)
            {
                Response response = new Response();
                response.Return = false;

                // Concept, ItemId and AdditionalFieldId are passed through unchanged, nulls
                // included. Utils.File.DeleteTempFiles alone decides what is removed, and its
                // result is returned under the key "return".
                response.Return = Utils.File.DeleteTempFiles(message.Concept, message.ItemId, message.AdditionalFieldId);

                return response;
            }
        }

        /// <summary>
        /// Petición de eliminación de los archivos temporales.
        /// </summary>
        [DataContract]
        public class Request : IRequest<Response>
        {
            /// <summary>
            /// Gets or sets el concepto relacionado.
            /// </summary>
            public Renlaza.Application.Services.Utils.Generic.RelatedType Concept { get; set; }

            /// <summary>
            /// Gets or sets el id del item.
            /// </summary>
            public int? ItemId { get; set; }

            /// <summary>
            /// Gets or sets el campo adicional.
            /// </summary>
            public int? AdditionalFieldId { get; set; }
        }

        /// <summary>
        /// Respuesta de la eliminación.
        /// </summary>
        [DataContract]
        public class Response
        {
            /// <summary>
            /// Gets or sets el resultado de la eliminación.
            /// </summary>
            [DataMember(Name = "return")]
            public bool Return { get; set; }
        }
    }
}

namespace Renlaza.Application.Services.Article
{
    #region Using

    using System.Runtime.Serialization;
    using Renlaza.ASMS.Business;
    using Renlaza.ASS.Interfaces;
    using Renlaza.Common.Util;
    using MediatR;
    #endregion

    /// <summary>
    /// Command para abrir el artículo
    /// </summary>
    public static class OpenArticleCommand
    {
        /// <summary>
        /// Metodo que se encargar de ejecutar la logica del negocio
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Handles the specified message.
            /// </summary>
            /// <param name="message">The message.</param>
            /// <returns>Response.</returns>
            public Response Handle(Request message)
            {
                Response response = new Response() { Result = false };

                IArticle business = Factory.Resolve<IArticle>();

                // Any error from ReOpen propagates, so Result is returned true only when the
                // reopen call returns normally.
                business.ReOpen(message.Id);

                // Result starts false but can only be observed as true, since failures throw
                // instead of returning.
                response.Result = true;

                return response;
            }
        }

        /// <summary>
        /// Clase para almacenar la información de entrada
        /// </summary>
        [DataContract]
        public class Request : IRequest<Response>
        {
            /// <summary>
            /// Obtiene o establece el identificador del artículo
            /// </summary>
            [DataMember]
            [Required]
            public int Id { get; set; }
        }
        /// <summary>
        /// Clase para almacenar objeto respuesta
        /// </summary>
        [DataContract]
        public class Response
        {
            /// <summary>
            /// Obtiene o establece el resultado del proceso a realizar
            /// </summary>
            [DataMember(Name = "result")]
            public bool Result { get; set; }
        }
    }
}

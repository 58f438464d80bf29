namespace Renlaza.Application.Services.Article
{
    #region Using

    using System.Runtime.Serialization;
    using Renlaza.ASMS.Business;
    using Renlaza.ASMS.Interfaces;
    using Renlaza.Common.Util;
    using MediatR;
    #endregion

    /// <summary>
    /// Command para validar si el artículo tiene votos pendientes
    /// </summary>
    public static class GetPendingVoteCommand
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
                // Result starts false, but it is overwritten with whatever HasPendingVotes returns
                // for this article and state.
                Response response = new Response() { Result = false };

                IApprovals business = Factory.Resolve<IApprovals>();

                // StateId is passed through unchecked; it limits which approval state the pending
                // votes are counted for.
                response.Result = business.HasPendingVotes(message.Id, message.StateId);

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

            /// <summary>
            /// Obtiene o establece el identificador del estado
            /// </summary>
            [DataMember]
            [Required]
            public int StateId { get; set; }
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

namespace Renlaza.Application.Services.Item
{
    using Renlaza.Application.Services.Entities;
    using Renlaza.Application.Services.Utils;
    using Renlaza.ASDK.Interfaces;
    using Renlaza.ASMS.Business;
    using MediatR;
    using System.Runtime.Serialization;

    /// <summary>
    /// Obtiene la cantidad de items similares encontrados en la búsqueda
    /// </summary>
    public static class GetCountSimilarItemsCommand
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
            /// <returns>Retorna la respuesta de la operación -> cantidad de items similares</returns>
            public Response Handle(Request message)
            {
                Response _result = new Response();

                IItems items = Factory.Resolve<IItems>();

                // The request itself is the similar-item data, so its fields define the match
                // criteria.
                var itemInfo = ConstructObject.ConstructSimilarItem(message);

                // Only the number of matches is returned. The item type is passed separately from
                // the constructed criteria.
                _result.Count = items.CountCaseMatch(itemInfo, message.ItemType);

                return _result;
            }
        }

        /// <summary>
        /// Request para el modelo -> contrato del servicio
        /// </summary>
        public class Request : SimilarItemData, IRequest<Response>
        {
        }

        /// <summary>
        /// Response devuelve la cantidad de items similares
        /// </summary>
        [DataContract]
        public class Response
        {
            /// <summary>
            /// Obtiene o establece la cantidad de casos o solicitudes encontradas
            /// </summary>
            [DataMember(Name = "count")]
            public int Count { get; set; }
        }
    }
}

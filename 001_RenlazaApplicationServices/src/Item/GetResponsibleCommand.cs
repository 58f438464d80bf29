namespace Renlaza.Application.Services.Item
{
    using Renlaza.ASDK.Entities;
    using Renlaza.ASDK.Interfaces;
    using Renlaza.ASMS.Business;
    using Renlaza.Common.Util;
    using MediatR;
    using System.Runtime.Serialization;

    /// <summary>
    /// Obtiene el responsable de un caso
    /// </summary>
    public static class GetResponsibleCommand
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
                Response _result = new Response();

                ItemInfo item = null;

                // Only the responsible fields of the returned item are read. No other item data
                // reaches the response.
                item = Factory.Resolve<IItems>().GetResponsible(message.Id);

                // The id is nullable, so an item without a responsible person can yield a null id
                // and name.
                _result.ResponsibleId = item.ResponsibleId;
                _result.ResponsibleName = item.ResponsibleName;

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
            /// Identificador del caso
            /// </summary>
            [DataMember]
            public int Id { get; set; }
        }

        /// <summary>
        /// Response devuelve la respuesta
        /// </summary>
        [DataContract]
        public class Response
        {
            /// <summary>
            /// Obtiene o establece el identificador del responsable
            /// </summary>
            [DataMember(Name = "id")]
            public int? ResponsibleId { get; set; }

            /// <summary>
            /// Obtiene o establece el nombre del responsable
            /// </summary>
            [DataMember(Name = "name")]
            public string ResponsibleName { get; set; }
        }
    }
}

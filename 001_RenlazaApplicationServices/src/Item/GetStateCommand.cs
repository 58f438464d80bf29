namespace Renlaza.Application.Services.Item
{
    using Renlaza.ASDK.Entities;
    using Renlaza.ASDK.Interfaces;
    using Renlaza.ASMS.Business;
    using Renlaza.Common.Util;
    using MediatR;
    using System.Runtime.Serialization;

    /// <summary>
    /// Obtiene el estado de un caso
    /// </summary>
    public static class GetStateCommand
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

                // Only the state id, name and background colour are copied. The foreground colour
                // is not included, unlike in GetStatesCommand.
                item = Factory.Resolve<IItems>().GetState(message.Id);

                _result.StateId = item.StateId;
                _result.StateName = item.StateName;
                // The colour is passed through as the stored RGB string, with no conversion.
                _result.BackgroundColorRgb = item.BackgroundColorRgb;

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
            /// Obtiene o establece el identificador del estado
            /// </summary>
            [DataMember(Name = "id")]
            public int? StateId { get; set; }

            /// <summary>
            /// Obtiene o establece el nombre del estado
            /// </summary>
            [DataMember(Name = "name")]
            public string StateName { get; set; }

            /// <summary>
            /// Obtiene o establece el identificador del color para el fondo
            /// </summary>
            [DataMember(Name = "backgroundColorRgb")]
            public string BackgroundColorRgb { get; set; }
        }
    }
}

using Renlaza.ASDK.Entities;
using Renlaza.ASDK.Interfaces;
using Renlaza.ASMS.Business;
using Renlaza.Common.Util;
using MediatR;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Renlaza.Application.Services.Item
{
    /// <summary>
    /// Encapsula las operaciones del comando
    /// </summary>
    public static class GetDescriptionCommand
    {
        /// <summary>
        /// Manejador del comando
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            ///  Procesar las acciones del comando Obtener la descripción del ítem
            /// </summary>
            /// <param name="message">Solicitud</param>
            /// <returns>Una instancia de Response</returns>
            public Response Handle(Request message)
            {
                Response respose = null;
                IItems itemsBusiness = Factory.Resolve<IItems>();

                // A null or empty description makes the handler return null instead of an empty
                // Response.
                string description = itemsBusiness.GetDescription(message.Id);

                if (!string.IsNullOrEmpty(description))
                {
                    respose = new Response
                    {
                        Id = message.Id,
                        Description = description
                    };
                }

                return respose;
            }
        }

        /// <summary>
        /// Atributos a procesar
        /// </summary>
        [DataContract]
        public class Request : IRequest<Response>
        {
            /// <summary>
            /// Identificador del ítem
            /// </summary>
            [DataMember]
            public int Id { get; set; }
        }

        /// <summary>
        /// Respuesta del comando
        /// </summary>
        [DataContract]
        public class Response
        {
            /// <summary>
            /// Descripción
            /// </summary>
            [DataMember(Name = "description")]
            public string Description { get; set; }

            /// <summary>
            /// Identificador del ítem
            /// </summary>
            [DataMember(Name = "id")]
            public int Id { get; set; }
        }
    }
}

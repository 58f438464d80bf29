using Renlaza.ASDK.Interfaces;
using Renlaza.ASMS.Entities;
using Renlaza.Common.Util;
using MediatR;
using System;
using System.Runtime.Serialization;
using Renlaza.ASMS.Business;

namespace Renlaza.Application.Services.Item
{
    /// <summary>
    /// clase de comando que convierte un item a otro tipo
    /// </summary>
    public static class ConvertCommand
    {
        /// <summary>
        /// Define la solicitud con los datos necesarios para procesar
        /// </summary>
        [DataContract]
        public class Request : IRequest<Response>
        {
            /// <summary>
            /// obtiene o establece el codigo del Id del Elemento a convertir.
            /// </summary>
            [DataMember]
            [Required]
            public int Id { get; set; }

            /// <summary>
            /// obtiene o establece el codigo del Tipo del Item a convertir.
            /// </summary>
            [DataMember]
            [Enumeration]
            [Required]
            public RenlazaType NewItemType { get; set; }
        }

        /// <summary>
        /// Define la salida de la solicitud de informacion
        /// </summary>
        [DataContract]
        public class Response
        {
            /// <summary>
            /// obtiene o establece el resultado si la conversion se completo o no.
            /// </summary>
            [DataMember(Name = "result")]
            public bool Result { get; set; }

            /// <summary>
            /// obtiene o establece el resultado del Id del elemento Convertido
            /// </summary>
            [DataMember(Name = "id")]
            public int Id { get; set; }

            /// <summary>
            /// obtiene o establece el resultado del IdbyProject del elemento Convertido
            /// </summary>
            [DataMember(Name = "idByProyect")]
            public string IdByProyect { get; set; }
        }

        /// <summary>
        /// controlador del comando de Convertir Item.
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Realiza la conversion del item al nuevo tipo
            /// </summary>
            /// <param name="message">solicitud que se debe procesar</param>
            /// <returns>la respuesta al procesamiento de este comando</returns>
            public Response Handle(Request message)
            {
                // Result stays false unless the service reports that the conversion succeeded.
                var response = new Response { Result = false };
                var service = Factory.Resolve<IItems>();
                ASDK.Entities.ItemInfo itemInfo = null;
                itemInfo = service.GetObject(message.Id);

                // An unknown Id raises ArgumentException instead of returning a false result.
                if (itemInfo != null)
                {
                    // Result takes whatever value ConvertItem returns. Id is the id of the record
                    // that was loaded.
                    response.Result = service.ConvertItem(itemInfo, message.NewItemType);
                    response.Id = itemInfo.Id;
                }
                else
                {
                    throw new ArgumentException("InvalidItemId");
                }

                // The item is loaded again after conversion so IdByProyect reflects its state
                // after the change. The item must still be found at this point.
                response.IdByProyect = service.GetObject(message.Id).IdbyProject;
                return response;
            }
        }
    }
}

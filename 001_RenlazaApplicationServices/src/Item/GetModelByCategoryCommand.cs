using System.Runtime.Serialization;
using Renlaza.ASMS.Business;
using Renlaza.ASMS.Entities;
using Renlaza.ASMS.Interfaces;
using Renlaza.Common.Util;
using MediatR;

namespace Renlaza.Application.Services.Item
{
    /// <summary>
    /// Comando que se encarga de obtener la información del Modelo de un elemento
    /// </summary>
    public static class GetModelByCategoryCommand
    {
        /// <summary>
        /// Define el contrato de la respuesta de la operación [Get].
        /// </summary>
        [DataContract]
        public class Response
        {
            [DataMember(Name = "id")]
            public int? Id { get; set; }

            [DataMember(Name = "name")]
            public string Name { get; set; }

            [DataMember(Name = "script")]
            public string Script { get; set; }
        }

        [DataContract]
        public class Request : IRequest<Response>
        {
            [DataMember, Required]
            public int CategoryId { get; set; }

            [DataMember, Required, Enumeration]
            public RenlazaType ItemType { get; set; }
        }

        /// <summary>
        /// Manejador de peticiones
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Ejecuta la lógica de manejo de peticiones
            /// </summary>
            /// <param name="message">Parámetros de entrada</param>
            /// <returns>Respuesta del servicio</returns>
            public Response Handle(Request message)
            {
                var response = new Response();
                ModelInfo model = null;
                var iModel = Factory.Resolve<IModel>();

                // Uses the default model of the category for the given item type.
                model = iModel.GetDefault(message.CategoryId, message.ItemType);

                // When there is no default model, the response is returned with Id, Name and
                // Script all null.
                if (model != null)
                {
                    response.Id = model.Id;
                    response.Name = model.Name;
                    // A missing script, or the text "NULL" in any letter case, is returned as an
                    // empty string so callers never receive a null script.
                    if (model.Script == null || model.Script.ToUpper().Equals("NULL"))
                    {
                        response.Script = "";
                    }
                    else
                    {
                        response.Script = model.Script;
                    }
                }

                return response;
            }
        }
    }
}

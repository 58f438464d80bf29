using Renlaza.ASMS.Business;
using Renlaza.ASMS.Entities;
using Renlaza.ASMS.Interfaces;
using MediatR;
using System.Runtime.Serialization;

namespace Renlaza.Application.Services.Category
{
    /// <summary>
    /// Comando Servicios de aplicación API Rest Consulta la plantilla del modelo por defecto
    /// </summary>
    public static class GetTemplateCommand
    {
        /// <summary>
        /// Class Handler.
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Obtiene el script del modelo por defecto
            /// </summary>
            /// <param name="message">Entidad para enviar al servicio.</param>
            /// <returns>Retorna respuesta con el contrato</returns>
            public Response Handle(Request message)
            {
                Response response = new Response();
                // The script starts empty, so callers get "" rather than null when there is no
                // default model or it has no script.
                response.Script = string.Empty;

                IModel modelBusiness = Factory.Resolve<IModel>();
                ModelInfo model = null;

                // Id is passed as the first argument of GetDefault, together with the item type.
                model = modelBusiness.GetDefault(message.Id, message.ItemType);

                if (model != null && !string.IsNullOrEmpty(model.Script))
                {
                    response.Script = model.Script;
                }

                return response;
            }
        }

        /// <summary>
        /// Contrato de entrada servicio.
        /// </summary>
        [DataContract]
        public class Request : IRequest<Response>
        {
            /// <summary>
            /// Identificador del modelo.
            /// </summary>
            [DataMember]
            public int Id { get; set; }

            /// <summary>
            /// tipo de item
            /// </summary>
            [DataMember]
            public RenlazaType ItemType { get; set; }

        }

        /// <summary>
        /// Contrato de respuesta del servicio.
        /// </summary>
        [DataContract]
        public class Response
        {
            /// <summary>
            /// Script html del disponibilidad
            /// </summary>
            [DataMember(Name = "script")]
            public string Script { get; set; }

        }
    }
}

using Renlaza.ASMS.Business;
using Renlaza.ASMS.Entities;
using Renlaza.ASMS.Interfaces;
using Renlaza.Common.Entities;
using MediatR;
using System.Runtime.Serialization;

namespace Renlaza.Application.Services.Item
{
    /// <summary>
    /// Nombre Comando: ItemCanEditedCommand
    /// Descripción: conmando para validar si se permite la creación de items en un proyecto.
    /// </summary>
    public static class ItemCanEditedCommand
    {
        /// <summary>
        /// Manejador del comando
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Método para ejecutar el comando
            /// </summary>
            /// <param name="message">Parámetros de entrada</param>
            /// <returns>Salida del comando</returns>
            public Response Handle(Request message)
            {
                // This false is always overwritten below by the setting value.
                Response packedResponse = new Response
                {
                    Result = false
                };

                //asignar a packedresponse.Result el valor de la propiedad AllowCreation
                ISetting setting = Factory.Resolve<ISetting>();
                // This returns the AllowCreation setting for the project and _ItemType. The string
                // ItemType is not read here, so _ItemType must be filled before dispatch, or the
                // enum's default value is used.
                packedResponse.Result = setting.GetValue<bool>("AllowCreation", ApplicationCode.SDK, message.ProjectId, message._ItemType);

                return packedResponse;

            }
        }

        /// <summary>
        /// Entrada del comando
        /// </summary>
        [DataContract]
        public class Request : IRequest<Response>
        {
            /// <summary>
            /// Id del proyecto.
            /// </summary>
            [DataMember]
            public int ProjectId { get; set; }

            /// <summary>
            /// Tipo de item.
            /// </summary>
            [DataMember]
            public string ItemType { get; set; }

            /// <summary>
            /// Tipo de item transformado a un RenlazaType
            /// </summary>
            [DataMember]
            public RenlazaType _ItemType { get; set; }

        }

        /// <summary>
        /// Estructura de respuesta del comando
        /// </summary>
        [DataContract]
        public class Response
        {
            /// <summary>
            /// Mensaje de confirmación.
            /// </summary>
            [DataMember(Name = "result")]
            public bool Result { get; set; }
        }
    }
}

using Renlaza.ASDK.Entities;
using Renlaza.ASDK.Interfaces;
using Renlaza.ASMS.Business;
using Renlaza.ASMS.Entities;
using Renlaza.ASMS.Interfaces;
using Renlaza.Common.Entities;
using MediatR;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Renlaza.Application.Services.Item
{
    /// <summary>
    /// Nombre Comando: ItemCanClosedCommand
    /// Descripción: conmando para vaidar si un item se puede cerrar.
    /// </summary>
    public static class ItemCanClosedCommand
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
                Response packedResponse = new Response
                {
                    Result = false
                };

                IItems _itemService = Factory.Resolve<IItems>();
                Renlaza.ASDK.Entities.ItemInfo itemInfo = null;                

                // An unknown id yields Result false rather than an exception.
                itemInfo = _itemService.GetObject(message.Id);

                //Consultar info propiedad "AllowClose"
                //ejecutar el comando para consultar listado de estados
                // Asignar valor del resultado del comado a la propiedad Result de la respuesta.

                if (itemInfo != null)
                {
                    ISetting setting = Factory.Resolve<ISetting>();
                    // When AllowClose is off for the project and item type, closing is refused
                    // without loading any statuses.
                    if (setting.GetValue<bool>("AllowClose", ApplicationCode.SDK, itemInfo.ProjectId, itemInfo.Type))
                    {
                        IStatus _statusService = Factory.Resolve<IStatus>();
                        List<StatusInfo> listStatus = null;                        

                        // StateId and ModelId are unwrapped with Value, so an item lacking either
                        // throws InvalidOperationException here.
                        listStatus = _statusService.ListSequencebyModel(itemInfo.StateId.Value, itemInfo.Type, itemInfo.ModelId.Value);

                        // Result becomes true if any status in the sequence is final, and an empty
                        // sequence leaves it false. The loop keeps running after a match, which
                        // does not change the outcome.
                        foreach (StatusInfo status in listStatus)
                        {
                            if (status.IsFinal)
                                packedResponse.Result = true;
                        }
                    }
                }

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
            /// Id del Item.
            /// </summary>
            [DataMember]
            public int Id { get; set; }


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

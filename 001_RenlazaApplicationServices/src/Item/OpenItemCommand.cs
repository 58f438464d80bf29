using System;
using System.Runtime.Serialization;
using System.ServiceModel.Web;
using Renlaza.ASDK.Interfaces;
using Renlaza.Application.Services.Utils;
using Renlaza.ASMS.Business;
using Renlaza.ASMS.Entities;
using Renlaza.Common.Util;
using MediatR;

namespace Renlaza.Application.Services.Item
{
    /// <summary>
    /// Comando de reapertura de especificación de requerimientos unificado
    /// </summary>
    public static class OpenItemCommand
    {
        /// <summary>
        /// Contrato de solicitud de reapertura de especificación de requerimientos unificado
        /// </summary>
        [DataContract]
        public class Request : IRequest<Response>
        {
            /// <summary>
            /// Obtiene o establece el identificador único del elemento
            /// </summary>
            [DataMember, Required]
            public int Id { get; set; }
        }

        /// <summary>
        /// Contrato de respuesta del servicio de reapertura de especificación de requerimientos unificado
        /// </summary>
        [DataContract]
        public class Response
        {
            /// <summary>
            /// Obtiene o establece el indicador de resultado de la operación.
            /// </summary>
            [DataMember(Name = "result")]
            public bool Result { get; set; }

            /// <summary>
            /// Obtiene o establece el identificador del elemento reabierto.
            /// </summary>
            [DataMember(Name = "newId")]
            public int? NewId { get; set; }
        }

        /// <summary>
        /// Manejador de peticiones de reapertura de especificación de requerimientos unificado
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
                // Reopens an item after checking the reopen permission that belongs to its type.
                var resultService = new Response
                {
                    Result = false
                };
                var items = Factory.Resolve<IItems>();
                // The item type is read first because the required permission depends on it.
                RenlazaType type = items.GetObject(message.Id).Type;
                switch (type)
                {
                    case RenlazaType.Change:
                        PermissionValidator.For("Reopen_Change");
                        break;
                    case RenlazaType.Incident:
                        PermissionValidator.For("Reopen_Incident");
                        break;
                    case RenlazaType.Problem:
                        PermissionValidator.For("Reopen_Problem");
                        break;
                    case RenlazaType.Release:
                        PermissionValidator.For("Reopen_Release");
                        break;
                    // Request items are checked against the "Reopen_ServiceCall" permission.
                    case RenlazaType.Request:
                        PermissionValidator.For("Reopen_ServiceCall");
                        break;
                    // Other item types are reopened without a type-specific permission check.
                    default:
                        break;
                }
                var newId = items.ReOpen(message.Id);
                
                // A null id from ReOpen is reported as Result false with no NewId. No exception is
                // raised in that case.
                if (newId != null)
                {
                    resultService.Result = true;
                    resultService.NewId = newId;
                }
                else
                {
                    resultService.Result = false;
                    resultService.NewId = null;
                }
                return resultService;
            }
        }
    }
}

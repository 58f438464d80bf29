using Renlaza.ASMS.Business;
using Renlaza.ASMS.Entities;
using Renlaza.ASMS.Interfaces;
using Renlaza.Common.Entities;
using Renlaza.Common.Util;
using MediatR;
using System.Linq;
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace Renlaza.Application.Services.Project
{
    /// <summary>
    /// Provee la infromación que contiene los 'Requests, Response y Handler' para la consulta de los objetos Status
    /// </summary>
    public static class GetStatusCommand
    {
        /// <summary>
        /// Representa la petición para consultar los Status
        /// </summary>
        [DataContract]
        public class Request : IRequest<Response>
        {
            /// <summary>
            /// Obtiene o establece el Id del Request(ServiceId, CI, FdcFormId or GlobalFormId)
            /// </summary>
            [DataMember]
            [Required]
            public int Id { get; set; }

            /// <summary>
            /// Obtiene o establece el tipo de item
            /// </summary>
            [DataMember]
            public RenlazaType ItemType { get; set; }

            /// <summary>
            /// Obtiene o establece el Id del Status inicial
            /// </summary>
            [DataMember]
            public int? StatusInitialId { get; set; }
        }

        /// <summary>
        /// Respuesta de la petición de consulta de status
        /// </summary>
        public class Response : ListDataInfo<StatusInfo>
        {
        }

        /// <summary>
        /// Estatus
        /// </summary>
        [DataContract]
        public class StatusInfo
        {
            /// <summary>
            /// Obtiene o establece el id del estatus
            /// </summary>
            [DataMember(Name = "id")]
            public int Id { get; set; }            
            /// <summary>
            /// Obtiene o establece el nombre del estatus
            /// </summary>
            [DataMember(Name = "name")]
            public string Name { get; set; }
            /// <summary>
            /// Obtiene o establece la descripción del estatus
            /// </summary>
            [DataMember(Name = "description")]
            public string Description { get; set; }
            /// <summary>
            /// Obtiene o establece el color de fondo para los estados.
            /// </summary>
            [DataMember(Name = "backgroundColorRgb")]
            public string BackgroundColorRgb { get; set; }
            /// <summary>
            /// Obtiene o establece el color de frente para los estados.
            /// </summary>
            [DataMember(Name = "foregroundColorRgb")]
            public string ForegroundColorRgb { get; set; }
        }

        /// <summary>
        /// Implementa la obtención de las status
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Metodo que permite la lista de los Status
            /// </summary>
            /// <param name="message">Objeto Request con la información de los parámetros a consultar</param>
            /// <returns>Retorna un objeto Response con los Status</returns>
            public Response Handle(Request message)
            {
                Response response = new Response();

                IStatus interfaceStatus = Factory.Resolve<IStatus>();

                // Starts as an empty list and is replaced by the result of whichever query runs.
                List<ASMS.Entities.StatusInfo> statusInfos = new List<ASMS.Entities.StatusInfo>();

                // Without StatusInitialId, the initial statuses of the project are returned. With
                // it, the statuses that can follow that status are returned.
                if (message.StatusInitialId.HasValue == false)
                {
                    statusInfos = interfaceStatus.ListInitialbyProject(message.ItemType, message.Id);
                }
                else if (message.StatusInitialId.HasValue == true)
                {
                    // Arguments go in the order initial status, item type, then the request Id.
                    // The Id may be a service, CI or form id, depending on ItemType.
                    statusInfos = interfaceStatus.ListSequencebyProject(message.StatusInitialId.Value, message.ItemType, message.Id);
                }

                // Copies into the local StatusInfo contract, so only id, name, description and the
                // two colors are serialized.
                response.Data = statusInfos.Select(x => new StatusInfo { BackgroundColorRgb = x.BackgroundColorRgb, Description = x.Description,
                    ForegroundColorRgb = x.ForegroundColorRgb, Id = x.Id, Name = x.Name }).ToList(); ;
                // Count is the number of statuses returned by the chosen query.
                response.Count = statusInfos.Count;

                return response;
            }
        }
    }
}

using Renlaza.ASMS.Entities;
using Renlaza.Common.Entities;
using Renlaza.Common.Util;
using MediatR;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Renlaza.Application.Services.Project
{
    /// <summary>
    /// Comando para obtener la relación de servicios de un proyecto y un usuario
    /// </summary>
    public static class GetServicesByUserCommand
    {
        /// <summary>
        /// Handler encargado de obtener la relación de los servicios de un proyecto
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Obtener la lista de servicios de un proyecto y un usuario
            /// </summary>
            /// <param name="message">parametros</param>
            /// <returns>Lista de Servicios por proyecto y usuario</returns>
            public Response Handle(Request message)
            {
                Response result = new Response();

                // Services are resolved through the ASDK service component.
                var bizService = ASMS.Business.Factory.Resolve<ASDK.Interfaces.IService>();
                List<ASDK.Entities.ServiceInfo> services = null;
                // ListbyClient takes the user id first and the project id second. Both are int, so
                // swapping them still compiles but queries the wrong records.
                services = bizService.ListbyClient(message.UserId, message.Id);
                // Services are sorted by Name and copied one to one, with no cap. Only
                // Description, Id and Name reach the response.
                result.Data = services.OrderBy(x => x.Name).Select(x => new ServiceInfo()
                {
                    Description = x.Description,
                    Id = x.Id,
                    Name = x.Name
                }).ToList();
                // Count is read from the source list and equals Data.Count, since every service is
                // mapped.
                result.Count = services.Count;
                return result;
            }
        }

        /// <summary>
        /// Request para obtener servicios de un proyecto y un usuario
        /// </summary>
        [DataContract]
        public class Request : IRequest<Response>
        {
            /// <summary>
            /// Identificador del proyecto
            /// </summary>
            [DataMember]
            [Required]
            public int Id { get; set; }
            /// <summary>
            /// Identificador del usuario
            /// </summary>
            [DataMember]
            [Required]
            public int UserId { get; set; }
            /// <summary>
            /// Tipo de item cliente
            /// </summary>
            [DataMember]
            public RenlazaType ItemType { get; set; }
        }

        /// <summary>
        /// Response para obtener los servicios por proyecto y usuario
        /// </summary>
        public class Response : ListDataInfo<ServiceInfo>
        {

        }

        /// <summary>
        /// Estructura para el servicio
        /// </summary>
        [DataContract]
        public class ServiceInfo
        {
            /// <summary>
            /// Descripción del servicio
            /// </summary>
            [DataMember(Name = "description")]
            public string Description { get; set; }

            /// <summary>
            /// Identificador del servicio
            /// </summary>
            [DataMember(Name = "id")]
            public int Id { get; set; }

            /// <summary>
            /// Nombre del servicio
            /// </summary>
            [DataMember(Name = "name")]
            public string Name { get; set; }
        }
    }
}

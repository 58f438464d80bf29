using Renlaza.ASMS.Entities;
using Renlaza.Common.Entities;
using Renlaza.Common.Util;
using MediatR;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Renlaza.CMDB.Entities;
using Renlaza.CMDB.Interfaces;
using Renlaza.ASMS.Business;
using Renlaza.Application.Services.Ci;

namespace Renlaza.Application.Services.Ci
{
    /// <summary>
    /// Comando Servicios de aplicación API Rest Busqueda de CI
    /// </summary>
    public static class SearchCiCommand
    {
        /// <summary>
        /// Class Handler.
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Lista los CI que se pueden relacionar 
            /// </summary>
            /// <param name="message">Entidad para enviar al servicio.</param>
            /// <returns>Retorna respuesta con el contrato</returns>
            public Response Handle(Request message)
            {
                Response response = new Response();

                // The CI business class comes from the same factory used by the other CI commands.
                ICI CiBusiness = Factory.Resolve<ICI>();

                List<Renlaza.CMDB.Entities.CIInfo> CiInfos = null;

                // The candidates are CIs that could be related to the CI with this id. The
                // exclusions applied are decided by SearchnoChild in the CI business class.
                CiInfos = CiBusiness.SearchnoChild(message.Filter, message.ProjectId, message.Id, message.RelationTypeId, message.RelatedItemType);

                // Only Id and Name are returned, which is enough for a picker. This CIInfo is the
                // local contract, not the CMDB entity.
                response.Data = CiInfos.Select(
                x => new CIInfo
                {
                    Id = x.Id,
                    Name = x.Name
                }).ToList();

                // Count equals the number of candidates returned, with no paging.
                response.Count = CiInfos.Count;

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
            /// Id del CI
            /// </summary>
            [DataMember(Name = "id")]
            [Required]
            public int Id { get; set; }

            /// <summary>
            /// Busqueda por nombre
            /// </summary>
            [DataMember(Name = "filter")]
            public string Filter { get; set; }

            /// <summary>
            /// Proyecto asociado con CI
            /// </summary>
            [DataMember(Name = "projectId")]
            [Required]
            public int ProjectId { get; set; }

            /// <summary>
            /// Tipo de relaciones
            /// </summary>
            [DataMember(Name = "relationTypeId")]
            [Required]
            public int RelationTypeId { get; set; }

            /// <summary>
            /// Item a relacionar
            /// </summary>
            [DataMember(Name = "relatedItemType")]
            [Required]
            public RenlazaType RelatedItemType { get; set; }
        }

        /// <summary>
        /// Contrato de respuesta del servicio.
        /// </summary>
        [DataContract]
        public class Response : ListDataInfo<CIInfo>
        {

        }

        /// <summary>
        /// definición contrato CIInfo
        /// </summary>
        [DataContract]
        public class CIInfo
        {
            /// <summary>
            /// Id del CI  
            /// </summary>
            [DataMember(Name = "id")]
            public int? Id { get; set; }

            /// <summary>
            /// nombre del CI 
            /// </summary>
            [DataMember(Name = "name")]
            public string Name { get; set; }

        }
    }
}

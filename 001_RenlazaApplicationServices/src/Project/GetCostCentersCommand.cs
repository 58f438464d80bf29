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
    /// Comando para obtener los CostCenters
    /// </summary>
    public static class GetCostCentersCommand
    {
        /// <summary>
        /// Handler encargado de obtener los CostCenters
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Obtener la lista de CostCenters
            /// </summary>
            /// <param name="message">parametros</param>
            /// <returns>Lista de CostCenters</returns>
            public Response Handle(Request message)
            {
                var result = new Response();
                // Cost centres are listed by project and by the requested CostCenterType.
                var bizCostCenter = ASMS.Business.Factory.Resolve<ASMS.Interfaces.ICostCenters>();
                List<ASMS.Entities.CostCenterInfo> costCenters = null;
                costCenters = bizCostCenter.ListbyProject(message.Id, message.CostCenterType);
                // The list is neither capped nor sorted: every cost centre of the project and type
                // is returned in the order the business layer gave. ParentId is copied as it is
                // and stays nullable.
                result.Data = costCenters.Select(x => new CostCenterInfo()
                {
                    Code = x.Code,
                    Description = x.Description,
                    Id = x.Id,
                    Name = x.Name,
                    ParentId = x.ParentId
                }).ToList();
                // Count is read from the source list. It equals Data.Count because Select maps one
                // to one and filters nothing.
                result.Count = costCenters.Count;
                return result;
            }
        }

        /// <summary>
        /// Request para obtener los centros de costos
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
            /// Identificador del tipo costo
            /// </summary>
            [DataMember]
            [Required]
            [Enumeration]
            public CostCenterType CostCenterType { get; set; }
        }

        /// <summary>
        /// Response para obtener los centros de costo
        /// </summary>
        public class Response : ListDataInfo<CostCenterInfo>
        {

        }

        /// <summary>
        /// Estructura de los centros de costo
        /// </summary>
        [DataContract]
        public class CostCenterInfo
        {
            /// <summary>
            /// Código centro de costo
            /// </summary>
            [DataMember(Name = "code")]
            public string Code { get; set; }

            /// <summary>
            /// Descripción del centro de costo
            /// </summary>
            [DataMember(Name = "description")]
            public string Description { get; set; }

            /// <summary>
            /// Identificador centro de costo
            /// </summary>
            [DataMember(Name = "id")]
            public int Id { get; set; }

            /// <summary>
            /// Nombre centro de costo
            /// </summary>
            [DataMember(Name = "name")]
            public string Name { get; set; }

            /// <summary>
            /// Identificador del padre centro de costo
            /// </summary>
            [DataMember(Name = "parentId")]
            public int? ParentId { get; set; }

        }
    }
}

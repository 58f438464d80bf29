using System.Collections.Generic;
using System.Linq;
using Renlaza.ASMS.Business;
using Renlaza.ASMS.Interfaces;
using Renlaza.Common.Entities;
using MediatR;
using System.Runtime.Serialization;

namespace Renlaza.Application.Services.Item
{
    /// <summary>
    /// clase de comando que obtiene las causas de redireccionamiento
    /// </summary>
    public static class GetReassignmentReasonsCommand
    {
        /// <summary>
        /// Takes no parameters, since the reason list does not depend on the caller.
        /// </summary>
        [DataContract]
        public class Request : IRequest<Response>
        {
        }

        /// <summary>
        /// One reassignment reason. Name holds the catalog entry's Value.
        /// </summary>
        [DataContract]
        public class ReasonData
        {
            /// <summary>
            /// Descripcion de la causa de redireccion
            /// </summary>
            [DataMember(Name = "description")]
            public string Description { get; set; }

            /// <summary>
            /// Id de la causa de redireccion
            /// </summary>
            [DataMember(Name = "id")]
            public int Id { get; set; }

            /// <summary>
            /// Nombre de la causa de redireccion
            /// </summary>
            [DataMember(Name = "name")]
            public string Name { get; set; }
        }

        /// <summary>
        /// List of reasons in the order the catalog service returns them.
        /// </summary>
        [DataContract]
        public class Response : ListDataInfo<ReasonData>
        {
        }

        /// <summary>
        /// controlador del comando GetReassignmentReasonsCommand
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Procesa el comando
            /// </summary>
            /// <param name="message">Parametros del comando</param>
            /// <returns>retorna el listado de causas de redireccionamiento</returns>
            public Response Handle(Request message)
            {
                // Reads the fixed ROUTING_CAUSE catalog and maps each entry one to one.
                var responsedata = new Response();
                var serviceCatalog = Factory.Resolve<ICatalogs>();
                List<CatalogValuesInfo> lstReasonRedirection = null;

                // Se obtienen las causas de redireccion
                lstReasonRedirection = serviceCatalog.List("ROUTING_CAUSE");

                responsedata.Data = lstReasonRedirection.Select(x => new ReasonData
                {
                    Description = x.Description,
                    Name = x.Value,
                    Id = x.Id,
                })
                .ToList();

                // Count equals the number of catalog entries, which is also the size of Data.
                responsedata.Count = lstReasonRedirection.Count;

                return responsedata;
            }
        }
    }
}

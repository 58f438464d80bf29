using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Renlaza.ASMS.Business;
using Renlaza.Application.Services.Entities;
using Renlaza.Common.Entities;
using MediatR;

namespace Renlaza.Application.Services.Alert
{
    /// <summary>
    ///     Obtiene un listado de los tipos de alertas que maneja una mesa.
    /// </summary>
    public static class GetAlertTypesCommand
    {
        /// <summary>
        /// Clase manejadora de la petición GetAlertTypesCommand
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            ///     Obtiene un listado de los tipos de alertas que maneja una mesa.
            /// </summary>
            /// <param name="message">Request GetAlertTypesCommand</param>
            /// <returns></returns>
            public Response Handle(Request message)
            {
                var response = new Response();

                List<Common.Entities.AlertCategoryInfo> info = null;

                // Every alert category is listed. The request has no filters.
                info = Factory.Resolve<ASMS.Interfaces.IAlarms>().ListCategories();

                // Maps the common entity to the response entity field by field.
                response.Data = info.Select(x => new Entities.AlertCategoryInfo
                {
                    ConceptId = x.ConceptId,
                    Id = x.Id,
                    IsActive = x.IsActive,
                    Name = x.Name,
                    ParentId = x.ParentId,
                    Severity = x.Severity,
                    Template = x.Template
                }).ToList();

                // Count equals the number of items returned.
                response.Count = info.Count; 

                return response;
            }
        }

        /// <summary>
        ///     Root Request for GetAlertTypesCommand
        /// </summary>
        [DataContract]
        public class Request : IRequest<Response>
        {
        }

        /// <summary>
        ///     Root Response for GetAlertTypesCommand
        /// </summary>
        public class Response : ListDataInfo<Entities.AlertCategoryInfo>
        {
        }
    }
}

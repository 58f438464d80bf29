using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Renlaza.ASMS.Business;
using Renlaza.Application.Services.Utils;
using Renlaza.Common.Entities;
using Renlaza.Common.Util;
using MediatR;

namespace Renlaza.Application.Services.Alert
{
    /// <summary>
    ///     Obtiene un listado de alertas de una mesa v2.
    /// </summary>
    public static class GetAlertsCommand
    {
        /// <summary>
        /// Clase manejadora de la petición GetAlertsCommand
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            ///     Obtiene un listado de alertas de una mesa v2.
            /// </summary>
            /// <param name="message">Request GetAlertsCommand</param>
            /// <returns></returns>
            public Response Handle(Request message)
            {
                var response = new Response();
                List<AlertInfo> info = null;

                var bl = Factory.Resolve<ASMS.Interfaces.IAlarms>();

                // A non-empty search text selects Search, otherwise List. Both get the same
                // severity, state and category filters.
                if (!string.IsNullOrEmpty(message.Search))
                {
                    // The second argument is always null here. A null severity, state or category
                    // is passed through as null.
                    info = bl.Search(message.Search, null, message._Severity, message._State, message.CategoryId);
                }
                else
                {
                    info = bl.List(null, message._Severity, message._State, message.CategoryId);
                }

                // Detail is filled from Description, so both carry the same text. CreationDate is
                // sent as a number.
                response.Data = info.Select(x => new Entities.AlertInfo
                {
                    CategoryId = x.CategoryId,
                    CreationDate = Date.DateToLong(x.CreationDate),
                    Description = x.Description,
                    Detail = x.Description,
                    Id = x.Id,
                    ItemId = x.ItemId,
                    ProjectId = x.ProjectId,
                    Severity = x.Severity,
                    State = x.Status,
                    Title = x.Title
                }).ToList();

                response.Count = info.Count;

                return response;
            }
        }

        /// <summary>
        ///     Root Request for GetAlertsCommand
        /// </summary>
        [DataContract]
        public class Request : IRequest<Response>
        {
            /// <summary>
            /// Gets or sets CategoryId - Id de la categoria de alertas
            /// </summary>
            [DataMember(Name = "categoryId")]
            public int? CategoryId { get; set; }

            /// <summary>
            /// Gets or sets _Severity - Id de la alerta de severidad
            /// </summary>
            public AlertSeverityCode? _Severity { get; set; }

            /// <summary>
            /// Gets or sets _State - Id del estado de alerta
            /// </summary>
            public AlertStatusCode? _State { get; set; }

            /// <summary>
            /// Gets or sets Search - Consulta a buscar
            /// </summary>
            [DataMember(Name = "search")]
            public string Search { get; set; }

            /// <summary>
            /// Gets or sets Severity - Id de la alerta de severidad
            /// </summary>
            [DataMember(Name = "severity")]
            public string Severity { get; set; }

            /// <summary>
            /// Gets or sets State - Id del estado de alerta
            /// </summary>
            [DataMember(Name = "state")]
            public string State { get; set; }
        }

        /// <summary>
        ///     Root Response for GetAlertsCommand
        /// </summary>
        public class Response : ListDataInfo<Entities.AlertInfo>
        {
        }
    }
}

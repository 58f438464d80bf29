/*
 * Returns the providers related to a service, either all of them or those matching a search text,
 * capped at Constants.ValueKeys.MAXITEMS. It takes the same path through the SLA service as the
 * organizational area lookup. The differences are RenlazaType.Provider as the relation type and a
 * nullable ProjectId.
 */
using Renlaza.ASDK.Entities;
using Renlaza.ASDK.Interfaces;
using Renlaza.ASMS.Entities;
using MediatR;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using static Renlaza.Application.Services.Service.GetProvidersCommand;

namespace Renlaza.Application.Services.Service
{
    public static class GetProvidersCommand
    {
        [DataContract]
        public class Request
            : IRequest<Response>
        {
            /// <summary>
            /// Service id whose provider relations are listed or searched.
            /// </summary>
            [DataMember]
            [Common.Util.RequiredAttribute]
            public int Id { get; set; }

            /// <summary>
            /// Proveedor del que se van a buscar los servicios
            /// </summary>
            [DataMember]
            public string Criteria { get; set; }

            /// <summary>
            /// Identificador del proyecto para las relaciones
            /// </summary>
            [DataMember]
            public int? ProjectId { get; set; }
        }

        public class Response
            : Common.Entities.ListDataInfo<Entities.GenericInfoList>
        {
        }

        public class Handler
            : IRequestHandler<Request, Response>
        {
            public Response Handle(Request message)
            {
                Response response = new Response();
                ISla _SlaServices = ASMS.Business.Factory.Resolve<ISla>();
                List<SlaRelationInfo> data = null;
                // A null or empty Criteria lists every provider relation and ignores ProjectId.
                if (string.IsNullOrEmpty(message.Criteria))
                {
                    data = _SlaServices.ListRelationbyService(message.Id, RenlazaType.Provider);
                }
                else
                {
                    // In the search branch ProjectId must have a value, because casting a null
                    // int? to int throws InvalidOperationException.
                    data = _SlaServices.SearchItembyService(message.Criteria, (int)message.ProjectId, message.Id, RenlazaType.Provider);
                }

                response.Data = data.Select(x => new Entities.GenericInfoList() { Id = x.ItemId, Name = x.ItemName })
                                     .Take(Constants.ValueKeys.MAXITEMS).ToList();

                // Counted after Take, so a service with more providers than MAXITEMS reports
                // MAXITEMS.
                response.Count = response.Data.Count;

                return response;
            }
        }
    }
}

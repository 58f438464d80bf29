/*
 * Returns the organizational areas related to a service, either all of them or those matching a
 * search text, capped at Constants.ValueKeys.MAXITEMS. The handler uses the SLA service. With an
 * empty Criteria it lists the service's relations of type AreasOrganizacionales. Otherwise it
 * searches by Criteria, ProjectId and the service Id. Results become id and name pairs taken from
 * ItemId and ItemName.
 */
using Renlaza.ASDK.Entities;
using Renlaza.ASDK.Interfaces;
using Renlaza.ASMS.Entities;
using MediatR;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using static Renlaza.Application.Services.Service.GetOrganizationalAreasCommand;

namespace Renlaza.Application.Services.Service
{
    public static class GetOrganizationalAreasCommand
    {
        [DataContract]
        public class Request
            : IRequest<Response>
        {
            /// <summary>
            /// Acuerdo del que se van a buscar los servicios
            /// </summary>
            [DataMember]
            public string Criteria { get; set; }

            /// <summary>
            /// Service id used by both the listing and the search.
            /// </summary>
            [DataMember]
            [Common.Util.RequiredAttribute]
            public int Id { get; set; }

            /// <summary>
            /// Identificador del proyecto para las relaciones
            /// </summary>
            [DataMember]
            public int ProjectId { get; set; }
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
                // Null and empty Criteria both pick the plain listing, where ProjectId is not
                // used.
                if (string.IsNullOrEmpty(message.Criteria))
                {
                    data = _SlaServices.ListRelationbyService(message.Id, RenlazaType.AreasOrganizacionales);
                }
                else
                {
                    data = _SlaServices.SearchItembyService(message.Criteria, message.ProjectId, message.Id, RenlazaType.AreasOrganizacionales);
                }

                // Take runs after the projection and keeps the first entries in the order the SLA
                // service returns them.
                response.Data = data.Select(x => new Entities.GenericInfoList { Id = x.ItemId, Name = x.ItemName })
                                                       .Take(Constants.ValueKeys.MAXITEMS).ToList();

                // Counted after Take, so Count is at most MAXITEMS even when the service has more
                // relations.
                response.Count = response.Data.Count;
                return response;
            }
        }
    }
}

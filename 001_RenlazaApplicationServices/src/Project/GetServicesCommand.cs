/*
 * Returns a capped list of services that can be chosen for an item, and the source depends on the
 * console the request comes from. For the new-service and schedule consoles, a setting decides
 * whether services are restricted through SLA relations to a client, company or configuration
 * item, or come from an active-service search. The service-catalog console searches the catalogue
 * without that setting. Either result is reduced to Id/Name pairs and cut to
 * Constants.ValueKeys.MAXITEMS entries.
 */
using Renlaza.ASDK.Entities;
using Renlaza.ASDK.Interfaces;
using Renlaza.ASMS.Business;
using Renlaza.ASMS.Entities;
using Renlaza.ASMS.Interfaces;
using Renlaza.Application.Services.Entities;
using Renlaza.Common.Entities;
using Renlaza.Common.Util;
using ServiceInfo = Renlaza.ASDK.Entities.ServiceInfo;
using SlaRelationInfo = Renlaza.ASDK.Entities.SlaRelationInfo;
using MediatR;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Renlaza.Application.Services.Project
{
    public static class GetServicesCommand
    {
        public class Handler : IRequestHandler<Request, Response>
        {
            public Response Handle(Request message)
            {
                var response      = new Response();
                var slaService    = Factory.Resolve<ISla>();
                var settingService = Factory.Resolve<ISetting>();
                var servicev2Service = Factory.Resolve<IService>();
                List<SlaRelationInfo> services = new List<SlaRelationInfo>();
                List<ServiceInfo> litServices = new List<ServiceInfo>();
                switch (message.ConsoleType)
                {
                    case RenlazaConsoleType.NewService:
                    case RenlazaConsoleType.Schedule:
                        // The FilterServices setting is read per application, item Id and item
                        // type; a missing or empty value is treated as "False", which means no
                        // SLA-based restriction.
                        var statusFilter = settingService.GetValue<string>("FilterServices", message.Application, message.Id, message.ItemType);
                        if (string.IsNullOrEmpty(statusFilter))
                            statusFilter = "False";

                        // With filtering on, the first id present wins, in the order client,
                        // company, configuration item, and each is searched with its matching
                        // RenlazaType. Otherwise the active-service results are mapped into
                        // SlaRelationInfo so both branches share one shape. Equals is
                        // case-sensitive, so "true" counts as off.
                        if (message.ClientId != null && statusFilter.Equals("True"))
                            services = slaService.SearchServicebyItem(message.Criteria, message.Id, message.ClientId.Value, RenlazaType.User, message.ItemType);
                        else if (message.CompanyId != null && statusFilter.Equals("True"))
                            services = slaService.SearchServicebyItem(message.Criteria, message.Id, message.CompanyId.Value, RenlazaType.Company, message.ItemType);
                        else if (message.CiId != null && statusFilter.Equals("True"))
                            services = slaService.SearchServicebyItem(message.Criteria, message.Id, message.CiId.Value, RenlazaType.AssetCMDB, message.ItemType);
                        else
                            services = servicev2Service.SearchActive(message.Criteria, message.Id, message.ItemType,null, null).Select(x => new SlaRelationInfo {
                                ServiceId = x.Id,
                                ServiceName = x.Name
                            }).ToList();
                        break;
                    // The catalogue search fills litServices instead and leaves services empty,
                    // which the selection below relies on.
                    case RenlazaConsoleType.ServiceCatalog:
                        litServices = servicev2Service.Search(message.Criteria, message.Id, message.ItemType, null, null, null);
                        break;
                    // Any other console type runs no query, so the response carries an empty list.
                    default:
                        break;

                }
               
                // services is checked first and litServices second; if both are empty, Data is
                // still a new, non-null list. Take keeps the first MAXITEMS items in source order.
                if (services.Count > 0)
                    response.Data = (from x in services select new GenericInfoList { Id = x.ServiceId, Name = x.ServiceName }).Take(Constants.ValueKeys.MAXITEMS).ToList();
                else if (litServices.Count > 0)
                    response.Data = (from x in litServices select new GenericInfoList { Id = x.Id, Name = x.Name }).Take(Constants.ValueKeys.MAXITEMS).ToList();
                else
                    response.Data = new List<GenericInfoList>();

                // Count reflects the capped list, not the number of matches found.
                response.Count = response.Data.Count;

                return response;
            }
        }

        [DataContract]
        public class Request : IRequest<Response>
        {
            [DataMember]
            public string Criteria { get; set; }

            [DataMember]
            public int? CompanyId { get; set; }

            [DataMember]
            public int? ClientId { get; set; }

            [DataMember]
            public int? CiId { get; set; }

            [DataMember]
            [Required]
            public int Id { get; set; }

            [DataMember]
            [Required]
            [Enumeration]
            public RenlazaType ItemType { get; set; }
            
            [DataMember]
            [Enumeration]
            public ApplicationCode Application { get; set; }
            
            [DataMember]
            [Enumeration]
            public RenlazaConsoleType ConsoleType { get; set; }
        }

        public class Response : ListDataInfo<GenericInfoList>
        {
        }
    }
}

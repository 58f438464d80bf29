/*
 * Lists the SLA relations a service has with items of one chosen kind. The handler checks the enum
 * relation type against five accepted kinds and asks the SLA business object for matching
 * relations. It then copies the item, service and SLA ids and names into response entities. Count
 * is set from the business result list.
 */
using Renlaza.ASDK.Entities;
using Renlaza.ASDK.Interfaces;
using Renlaza.ASMS.Entities;
using Renlaza.Application.Services.Entities;
using Renlaza.Application.Services.Service;
using Renlaza.Common.Entities;
using Renlaza.Common.Util;
using MediatR;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Renlaza.Application.Services.Service
{
    /// <summary>
    /// Comando de Servicio
    /// </summary>
    public static class GetSlaRelationCommand
    {
        /// <summary>
        /// Handler de Servicio
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            public Response Handle(Request message)
            {
                var response = new Response();
                var slaBusiness = ASMS.Business.Factory.Resolve<ISla>();
                List<ASDK.Entities.SlaRelationInfo> relation = null;

                // Only the enum _RelationType drives the lookup; Handle does not read the string
                // RelationType on the request.
                switch (message._RelationType)
                {
                    case RenlazaType.CatalogItem:
                    case RenlazaType.AssetItem:
                    case RenlazaType.Contract:
                    case RenlazaType.Provider:
                    case RenlazaType.Customer:
                        // All five accepted kinds share this one call, which passes the type
                        // through so the business layer filters by it.
                        relation = slaBusiness.ListRelationbyService(message.Id, message._RelationType);
                        break;
                    // Any RenlazaType value outside the five listed raises ArgumentException
                    // before any query runs.
                    default:
                        throw new ArgumentException("InvalidRelationType");
                }
               
                response.Data = relation.Select(x => new Entities.SlaRelationInfo()
                {
                    ItemId = x.ItemId,
                    ItemName = x.ItemName,
                    ServiceId = x.ServiceId,
                    ServiceName = x.ServiceName,
                    SlaId = x.SlaId,
                    SlaName = x.SlaName
                }).ToList();

               
                // Count comes from the source list, which matches Data because the projection
                // keeps one entry per relation.
                response.Count = relation.Count;

                return response;
            }
        }

        /// <summary>
        /// Request de un servicio
        /// </summary>
        [DataContract]
        public class Request : IRequest<Response>
        {
            /// <summary>
            /// Identificador del servicio
            /// </summary>
            [DataMember]
            [Required]
            public int Id { get; set; }

            [DataMember]
            public string RelationType { get; set; }

            [DataMember]
            [Required]
            public RenlazaType _RelationType { get; set; }
        }

        /// <summary>
        /// Response de un servicio
        /// </summary>
        public class Response : ListDataInfo<Entities.SlaRelationInfo>
        {
            
        }
    }
}

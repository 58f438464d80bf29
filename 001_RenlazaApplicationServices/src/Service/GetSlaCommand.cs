/*
 * Resolves which SLA applies to an equipment or load balancer item under a service. The handler
 * looks up the SLA relation between the service Id and the item for the enum _Type. When there is
 * no relation, or it has no SlaId, it falls back to the SLA set on the service itself. The answer
 * is a single id and name pair.
 */
using Renlaza.ASDK.Entities;
using Renlaza.ASDK.Interfaces;
using Renlaza.ASMS.Entities;
using MediatR;
using System;
using System.Runtime.Serialization;
using static Renlaza.Application.Services.Service.GetSlaCommand;

namespace Renlaza.Application.Services.Service
{
    public static class GetSlaCommand
    {
        [DataContract]
        public class Request
            : IRequest<Response>
        {
            /// <summary>
            /// Id del servicio
            /// </summary>
            [DataMember]
            [Common.Util.RequiredAttribute]
            public int Id { get; set; }

            /// <summary>
            /// Tipo del item
            /// </summary>
            [Common.Util.Enumeration]
            public RenlazaType _Type { get; set; }

            /// <summary>
            /// Must have a value, because the handler casts it to int.
            /// </summary>
            [DataMember]
            [Common.Util.Required]
            public int? ItemId { get; set; }

            /// <summary>
            /// The string form of the type. The handler itself switches on the enum _Type.
            /// </summary>
            [DataMember]
            [Common.Util.Required]
            public string Type { get; set; }
        }

        public class Response
            : Entities.GenericInfoList
        {
        }

        public class Handler
            : IRequestHandler<Request, Response>
        {
            public Response Handle(Request message)
            {
                Response response = null;
                SlaRelationInfo objSla = null;
                ISla _SlaServices = ASMS.Business.Factory.Resolve<ISla>();
                IService _Service = ASMS.Business.Factory.Resolve<IService>();

                // Only Equipment, LoadBalancer and LoadBalancerPool are accepted. Any other _Type
                // throws ArgumentException with the message InvalidType before any SLA is read.
                switch (message._Type)
                {
                    case RenlazaType.Equipment:
                    case RenlazaType.LoadBalancer:
                    case RenlazaType.LoadBalancerPool:
                        objSla = _SlaServices.GetbyServiceandItem(message.Id, (int)message.ItemId, message._Type);

                        break;
                    default:
                        throw new ArgumentException("InvalidType");
                }

                // A missing relation and a relation with a null SlaId both fall back to the
                // service's own SlaId and SlaName.
                if (objSla == null || !objSla.SlaId.HasValue)
                {
                    ServiceInfo objService = _Service.GetObject(message.Id);
                    response = new Response
                    {
                        Id = objService.SlaId,
                        Name = objService.SlaName
                    };
                }
                else
                {
                    // The relation's own SLA takes precedence over the service default.
                    response = new Response
                    {
                        Id = objSla.SlaId,
                        Name = objSla.SlaName
                    };
                }

                return response;
            }
        }
    }
}

/*
 * Looks up the SLA relation between a service and one asset item and returns its SLA id and name.
 * The result is a default Response when the lookup returns null.
 */
using Renlaza.ASMS.Business;
using Renlaza.ASMS.Entities;
using Renlaza.Application.Services.Entities;
using Renlaza.Common;
using Renlaza.Common.Util;
using MediatR;
using System.Runtime.Serialization;

namespace Renlaza.Application.Services.Service
{
    /// <summary>
    /// Command que Obtiene la OLA Asociada al Servicio
    /// </summary>
    public static class  GetOlaCommand
    {
        /// <summary>
        /// Handler del Command
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            public Response Handle(Request message)
            {
                var response = new Response();
                // This starts as an empty SlaRelationInfo rather than null. Without a UnitId, the
                // branch below still builds a Response, from that empty object's SlaId and
                // SlaName.
                var relation = new ASDK.Entities.SlaRelationInfo();
                var slaBusiness = Factory.Resolve<ASDK.Interfaces.ISla>();

                if (message.UnitId.HasValue)
                {
                    // The unit is always looked up as an asset item. If this call returns null,
                    // the Response created above is returned unchanged.
                    relation = slaBusiness.GetbyServiceandItem(message.Id, message.UnitId.Value, RenlazaType.AssetItem);
                }
                
                if (relation != null)
                {
                    response = new Response() { Id = relation.SlaId, Name = relation.SlaName };
                }
                return response;
            }
        }

        /// <summary>
        /// Request para obtener la información de Ola
        /// </summary>
        [DataContract]
        public class Request : IRequest<Response>
        {
            [DataMember]
            [Required]
            public int Id { get; set; }

            [DataMember]
            public int? UnitId { get; set; }
        }

        /// <summary>
        /// Response de la Ola
        /// </summary>
        public class Response : GenericInfoList
        {
            
        }
    }
}

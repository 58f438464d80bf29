/*
 * Returns the SLA recorded for the relation between a service and a provider, as an id and name
 * pair. The handler calls the SLA service only when ProviderId is set.
 */
using Renlaza.ASDK.Entities;
using Renlaza.ASDK.Interfaces;
using Renlaza.ASMS.Entities;
using MediatR;
using System.Runtime.Serialization;
using static Renlaza.Application.Services.Service.GetUcCommand;

namespace Renlaza.Application.Services.Service
{
    public static class GetUcCommand
    {
        [DataContract]
        public class Request
            : IRequest<Response>
        {
            /// <summary>
            /// Id de la propiedad
            /// </summary>
            [DataMember]
            [Common.Util.RequiredAttribute]
            public int Id { get; set; }

            [DataMember]
            public int? ProviderId { get; set; }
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
                Response response = new Response();
                // Starts as a new SlaRelationInfo rather than null. Without a ProviderId, the
                // response is therefore built from that object's default SlaId and SlaName.
                SlaRelationInfo objSla = new SlaRelationInfo();
                ISla _SlaServices = ASMS.Business.Factory.Resolve<ISla>();

                if (message.ProviderId.HasValue)
                {
                    objSla = _SlaServices.GetbyServiceandItem(message.Id, (int)message.ProviderId, RenlazaType.Provider);
                }

                // If the lookup returns null, the empty Response created at the start is returned.
                if (objSla != null)
                {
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

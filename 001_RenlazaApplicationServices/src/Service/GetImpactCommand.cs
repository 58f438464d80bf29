using Renlaza.ASDK.Entities;
using Renlaza.ASDK.Interfaces;
using Renlaza.ASMS.Business;
using Renlaza.Application.Services.Entities;
using Renlaza.Application.Services.Utils;
using static Renlaza.Application.Services.Utils.Generic;
using MediatR;
using System.Runtime.Serialization;

namespace Renlaza.Application.Services.Service
{
    /// <summary>
    /// Comando para Obtener datos del Impacto asociado a un Acuerdo
    /// </summary>
    public static class GetImpactCommand
    {
        /// <summary>
        /// Handler del Command
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Returns only the impact of a service, with its name translated to the requested
            /// language.
            /// </summary>
            public Response Handle(Request message)
            {                
                var response = new Response();
                
                var service = Factory.Resolve<IService>();
                ASDK.Entities.ServiceInfo serviceInfo;

                // GetObject's result is read without a null check, so an unknown service id fails
                // on the next line with a NullReferenceException.
                serviceInfo = service.GetObject(message.Id);
                response.Id = serviceInfo.ImpactId;
                response.Name = TranslateLabel.Translate(message.Language, serviceInfo.ImpactName);

                return response;
            }
        }

        /// <summary>
        /// Request que contiene los parámetros necesarios para la consulta
        /// </summary>
        public class Request : IRequest<Response>
        {
            /// <summary>
            /// Identifier of the service whose impact is returned.
            /// </summary>
            [DataMember]
            public int Id { get; set; }

            /// <summary>
            /// Language used to translate the impact name.
            /// </summary>
            [DataMember]
            public Language Language { get; set; }
        }

        /// <summary>
        /// Response del comando - Contiene la información obtenida de la consulta 
        /// </summary>
        [DataContract]
        public class Response
        {
            /// <summary>
            /// Nullable because the service may have no impact assigned.
            /// </summary>
            [DataMember(Name = "id")]
            public int? Id { get; set; }

            [DataMember(Name = "name")]
            public string Name { get; set; }
        }
    }
}

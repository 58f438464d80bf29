using System;
using System.Runtime.Serialization;
using Renlaza.ASMS.Business;
using Renlaza.ASMS.Entities;
using Renlaza.Common.Util;
using MediatR;

namespace Renlaza.Application.Services.Priority
{
    /// <summary>
    /// Define GetFromImpactAndUrgencyCommand
    /// </summary>
    public static class GetFromImpactAndUrgencyCommand
    {
        /// <summary>
        /// Define Request 
        /// </summary>
        [DataContract]
        public class Request : IRequest<Response>
        {
            /// <summary>
            /// Obtiene o establece ImpactId
            /// </summary>
            [DataMember(Name = "impactId")]
            [Required]
            public Int32 ImpactId { get; set; }
            /// <summary>
            /// Obtiene o establece ItemType
            /// </summary>
            [DataMember(Name = "itemType")]
            [Enumeration]
            [Required]
            public RenlazaType ItemType { get; set; }
            /// <summary>
            /// Obtiene o establece ProjectId
            /// </summary>
            [DataMember(Name = "projectId")]
            [Required]
            public Int32 ProjectId { get; set; }
            /// <summary>
            /// Obtiene o establece UrgencyId
            /// </summary>
            [DataMember(Name = "urgencyId")]
            [Required]
            public Int32 UrgencyId { get; set; }
        }

        /// <summary>
        /// Define Response 
        /// </summary>
        [DataContract]
        public class Response
        {
            /// <summary>
            /// Obtiene o establece Id
            /// </summary>
            [DataMember(Name = "id")]
            public Int32? Id { get; set; }
        }

        /// <summary>
        /// Define Handler 
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Método Handle para la clase Handler
            /// </summary>
            /// <param name="message">Mensaje</param>
            /// <returns>Objeto Response</returns>
            public Response Handle(Request message)
            {
                // Id stays null when no matrix entry matches, which is how callers tell "no
                // priority defined" from a real priority.
                Response response = new Response();

                // The lookup key is the combination of impact, urgency, project and item type; the
                // same impact and urgency can map to different priorities per project or type.
                MatrixInfo priorityByUrgencyAndImpact = Factory.Resolve<ASMS.Interfaces.IMatrix>().GetObject(message.ImpactId, message.UrgencyId, message.ProjectId, message.ItemType);
                if (priorityByUrgencyAndImpact != null)
                {
                    response.Id = priorityByUrgencyAndImpact.PriorityId;
                }

                return response;
            }
        }
    }
}

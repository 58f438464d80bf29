/*
 * Answers a request for the initial reasons tied to an id by reading them from the resolved
 * IStatus business object and mapping each StatusReasonInfo to a ReasonInfo. When that lookup
 * yields nothing, it answers with a single reason named with the translated "Undefined" label
 * whose Id and TransitionId are null. Because of this, the response Data is never empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Renlaza.ASMS.Entities;
using Renlaza.ASMS.Business;
using Renlaza.Common.Util;
using Renlaza.Application.Services.Entities;
using Renlaza.Application.Services.Utils;
using static Renlaza.Application.Services.Utils.Generic;
using Renlaza.Common.Entities;
using MediatR;

namespace Renlaza.Application.Services.State
{
    /// <summary>
    /// Define GetInitialReasonsCommand
    /// </summary>
    public static class GetInitialReasonsCommand
    {
        /// <summary>
        /// Define Request 
        /// </summary>
        [DataContract]
        public class Request : IRequest<Response>
        {
            /// <summary>
            /// Obtiene o establece Id
            /// </summary>
            [DataMember]
            public Int32 Id { get; set; }
            
            /// <summary>
            /// Obtiene o establece Languaje
            /// </summary>
            [DataMember]
            public Language Languaje { get; set; }
        }

        /// <summary>
        /// Define Response 
        /// </summary>
        public class Response : ListDataInfo<ReasonInfo>
        {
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
                Response response = new Response();
                ASMS.Interfaces.IStatus initialsReasons = Factory.Resolve<ASMS.Interfaces.IStatus>();
                List<StatusReasonInfo> listReason = null;
                // The result is used without a null check, so ListInitialReasons must hand back a
                // list, which may be empty.
                listReason = initialsReasons.ListInitialReasons(message.Id);

                // A non-empty list is mapped one to one, keeping each reason's Id, Name and
                // TransitionId unchanged.
                if (listReason.Count > 0)
                {
                    response.Data = listReason
                        .Select(x => new ReasonInfo()
                        {
                            Id = x.Id,
                            Name = x.Name,
                            TransitionId = x.TransitionId
                        }).ToList();
                }
                else
                {
                    /*Se envia respuesta vacia y se agrega el Indefinido*/
                    var protoUndefined = string.Empty;
                    // The placeholder takes its name from the requested language, and its Id and
                    // TransitionId are left null.
                    protoUndefined = TranslateLabel.Translate(message.Languaje, "Undefined");
                    listReason.Add(new StatusReasonInfo()
                    {
                        Id = null,
                        Name = protoUndefined,
                        TransitionId = null
                    });
                    // The placeholder is appended to the same listReason before mapping, so the
                    // response Data holds exactly that one entry.
                    response.Data = listReason
                       .Select(x => new ReasonInfo()
                       {
                           Id = x.Id,
                           Name = x.Name,
                           TransitionId = x.TransitionId
                       }).ToList();
                }

                // Count follows listReason, which in the empty branch now holds the placeholder,
                // so an id with no reasons yields Count 1, not 0.
                response.Count = listReason.Count;

                return response;
            }
        }
    }
}

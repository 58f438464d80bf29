using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

using Renlaza.ASMS.Interfaces;
using Renlaza.Common.Entities;
using Renlaza.Application.Services.Entities;

using MediatR;

namespace Renlaza.Application.Services.State
{
    /// <summary>
    /// Request to get reasons by state 
    /// </summary>
    public class GetReasonByStateCommand
    {
        /// <summary>
        /// Handler that process the request to get reasons by state
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Handles the request to get reasons by state
            /// </summary>
            /// <param name="message">request to get reasons</param>
            /// <returns>Response with reasons</returns>
            public Response Handle(Request message)
            {
                // Returns the reasons allowed when a ticket enters state Id. They come from the
                // transition out of OriginalStateId when that state differs, and from the state
                // itself otherwise.
                Response response = new Response();

                IStatus businessState = ASMS.Business.Factory.Resolve<IStatus>();

                // get reason list by state
                List<ASMS.Entities.StatusReasonInfo> listReason = null;
                if (message.OriginalStateId.HasValue)
                {
                    // Staying in the same state, for example OriginalStateId 5 and Id 5, uses the
                    // single-state list. Only a real change, such as 3 to 5, asks for the
                    // transition-specific reasons.
                    if (message.OriginalStateId.Value != message.Id)
                    {
                        // if enter from another state (direct transition)
                        listReason = businessState.ListReasonbyState(message.OriginalStateId.Value, message.Id);
                    }
                    else
                    {
                        // if enter from the same state
                        listReason = businessState.ListReasonbyState(message.Id);
                    }
                }
                else
                {
                    // if doesn't send original state
                    listReason = businessState.ListReasonbyState(message.Id);
                }

                // Only Id, Name and TransitionId are copied into the contract type, so other
                // fields of the business entity never reach the caller.
                response.Data = listReason
                    .Select(x => new ReasonInfo { Id = x.Id, Name = x.Name, TransitionId = x.TransitionId })
                    .ToList();
                // Count is the full number of reasons returned and always equals Data.Count. No
                // paging is applied here.
                response.Count = listReason.Count;

                return response;
            }
        }

        /// <summary>
        /// Contract request to get reasons by state
        /// </summary>
        [DataContract]
        public class Request : IRequest<Response>
        {
            /// <summary>
            /// new state id
            /// </summary>
            [DataMember]
            public int Id { get; set; }

            /// <summary>
            /// original id
            /// </summary>
            [DataMember]
            public int? OriginalStateId { get; set; }
        }

        /// <summary>
        /// Contract responce of reasons by state
        /// </summary>
        public class Response : ListDataInfo<ReasonInfo>
        {
        }
    }
}

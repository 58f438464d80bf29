/*
 * Moves a configuration item into a final status by following its status sequence. The handler
 * loads the CI and lists the statuses that follow its current state for its type and category.
 * Each non-final status that has not been seen yet causes the walk to reload the sequence from
 * that status. Each final status passed on the way becomes the CI's state. The CI is saved once
 * the walk ends, and the result reports that it was found.
 */
using Renlaza.ASMS.Business;
using Renlaza.ASMS.Entities;
using Renlaza.ASMS.Interfaces;
using Renlaza.CMDB.Entities;
using Renlaza.CMDB.Interfaces;
using MediatR;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Renlaza.Common.Util;

namespace Renlaza.Application.Services.Ci
{
    public static class InactiveCiCommand
    {
        [DataContract]
        public class Request : IRequest<Response>
        {
            [DataMember(Name = "id")]
            [Required]
            public int Id { get; set; }
        }

        [DataContract]
        public class Response
        {
            [DataMember(Name = "result")]
            public bool Result { get; set; }
        }

        public class Handler : IRequestHandler<Request, Response>
        {
            public Response Handle(Request message)
            {
                // Result stays false only when the CI id is not found. Every path through the walk
                // ends in Update and true.
                var response = new Response { Result = false };
                var ciService = Factory.Resolve<ICI>();
                var statusService = Factory.Resolve<IStatus>();
                CIInfo ciInfo = null;
                List<StatusInfo> statusInfos = null;

                ciInfo = ciService.GetObject(message.Id);

                if(ciInfo != null)
                {
                    statusInfos = statusService.ListSequencebyModel(ciInfo.StateId.Value, ciInfo.Type, ciInfo.CategoryId.Value);

                    // Each non-final status in the sequence restarts the walk from that status; a
                    // status already walked from is passed over.
                    var visitedStatusIds = new HashSet<int> { ciInfo.StateId.Value };
                    // Ends because visitedStatusIds only grows. Once every reachable non-final
                    // status has been walked from, a full pass sets nextSequence to nothing new.
                    // For example, from state 1 with sequence [2]: 2 loads [3 final, 1], so the
                    // state becomes 3, 1 is skipped as visited, and the loop stops.
                    while (true)
                    {
                        var nextSequence = false;
                        foreach (var statusInfo in statusInfos)
                        {
                            // Final statuses overwrite StateId in list order, so the last final
                            // one reached before the walk moves on, or before it ends, is kept.
                            if (statusInfo.IsFinal)
                            {
                                ciInfo.StateId = statusInfo.Id;
                                ciInfo.StateName = statusInfo.Name;
                            }
                            else
                            {
                                if (!visitedStatusIds.Add(statusInfo.Id))
                                    continue;
                                statusInfos = statusService.ListSequencebyModel(statusInfo.Id, ciInfo.Type, ciInfo.CategoryId.Value);
                                nextSequence = true;
                                break;
                            }
                        }
                        if (!nextSequence)
                            break;
                    }
                    // Saved even if no final status was reached, in which case StateId and
                    // StateName are unchanged.
                    ciService.Update(ciInfo);
                    response.Result = true;
                }

                return response;
            }
        }
    }
}

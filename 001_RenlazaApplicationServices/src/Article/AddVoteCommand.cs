/*
 * Records a vote with a description on an approval identified by Id and StateId. The approvals
 * service's own success flag becomes the result.
 */
using MediatR;
using Renlaza.Common.Util;
using System.Runtime.Serialization;

namespace Renlaza.Application.Services.Article
{
    public static class AddVoteCommand
    {
        public class Handler : IRequestHandler<Request, Response>
        {
            public Response Handle(Request message)
            {
                var response = new Response() { Result = false };
                var service = ASMS.Business.Factory.Resolve<Renlaza.ASMS.Interfaces.IApprovals>();

                // The service's boolean sets Result directly. StatusId and ReasonId in the
                // response are not set here and stay null.
                response.Result = service.UpdateVoting(message.Id, message.StateId, message.Vote, message.Description);
                
                return response;
            }
        }

        [DataContract]
        public class Request : IRequest<Response>
        {
            [DataMember]
            [Required]
            public int Id { get; set; }

            [DataMember (Name = "stateId")]
            [Required]
            public int StateId { get; set; }

            [DataMember(Name = "description")]
            [Required]
            public string Description { get; set; }

            /// <summary>
            /// Vote is passed to UpdateVoting unchanged as an integer; this handler checks no
            /// range.
            /// </summary>
            [DataMember(Name = "vote")]
            [Required]
            public int Vote { get; set; }

        }

        [DataContract]
        public class Response
        {
            [DataMember(Name = "result")]
            public bool Result { get; set; }

            [DataMember(Name = "statusId")]
            public int? StatusId { get; set; }

            [DataMember(Name = "reasonId")]
            public int? ReasonId { get; set; }
        }
    }
}

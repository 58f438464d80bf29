/*
 * Saves a set of risk question answers for one item together with a state id. The handler turns
 * each RiskInfo in ListAnswer into an ASMS RiskAnswerInfo that carries the item Id and the current
 * user. It collects them in one list and hands that list to the risk service's SaveAnswers in a
 * single call.
 */
using Renlaza.Application.Services.Entities;
using Renlaza.ASMS.Entities;
using MediatR;
using System.Collections.Generic;
using System.Runtime.Serialization;
using static Renlaza.Application.Services.Risk.AddRiskCommand;
using RiskServices = Renlaza.ASMS.Interfaces.IRisk;
using RiskInfo = Renlaza.Application.Services.Entities.RiskInfo;

namespace Renlaza.Application.Services.Risk
{
    public static class AddRiskCommand
    {
        [DataContract]
        public class Request
            : IRequest<Response>
        {
            [DataMember(Name = "id")]
            [Common.Util.Required]
            public int Id { get; set; }

            /// <summary>
            /// Each entry supplies only QuestionId and Response. The item id comes from Id and the
            /// user from the current session.
            /// </summary>
            [DataMember(Name = "listAnswer")]
            [Common.Util.Required]
            public List<RiskInfo> ListAnswer { get; set; }

            [DataMember(Name = "stateId")]
            [Common.Util.Required]
            public int StateId { get; set; }
        }

        [DataContract]
        public class Response
        {
            [DataMember(Name = "result")]
            public bool Result { get; set; }
        }

        public class Handler
            : IRequestHandler<Request, Response>
        {
            public Response Handle(Request message)
            {
                Response response = new Response();
                ASMS.Interfaces.IRisk _RiskServices = ASMS.Business.Factory.Resolve<ASMS.Interfaces.IRisk>();
                RiskAnswerInfo objRiskAnswerInfo = null;
                response.Result = false;
                // Read once before the loop, so every answer carries the same user id.
                var UserId = ASMS.Entities.Generic.GetCurrentUser().Value;

                List<RiskAnswerInfo> data = new List<RiskAnswerInfo>();
                // An empty ListAnswer produces an empty list, and that list is still passed to
                // SaveAnswers.
                foreach (var answer in message.ListAnswer)
                {
                    objRiskAnswerInfo = new ASMS.Entities.RiskAnswerInfo
                    {
                        ItemId = message.Id,
                        QuestionId = answer.QuestionId,
                        Response = answer.Response,
                        UserId = UserId,
                    };
                    data.Add(objRiskAnswerInfo);
                }
                // StateId goes straight through to SaveAnswers. Result becomes true only after
                // that call returns.
                _RiskServices.SaveAnswers(data, message.StateId);
                response.Result = true;

                return response;
            }
        }
    }
}

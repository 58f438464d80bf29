/*
 * Lists the risk questions for an id and returns them as a JSON-named data contract. The handler
 * asks the risk service's ListQuestion for ASMS RiskQuestionInfo records. It copies each into the
 * nested RiskQuestionInfo, which has the same name as the ASMS entity, so the service type is
 * written with its full namespace.
 */
using Renlaza.ASMS.Entities;
using MediatR;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using static Renlaza.Application.Services.Risk.GetRiskQuestionsCommand;
using RiskServices = Renlaza.ASMS.Interfaces.IRisk;

namespace Renlaza.Application.Services.Risk
{
    public static class GetRiskQuestionsCommand
    {
        [DataContract]
        public class Request
            : IRequest<Response>
        {
            [DataMember]
            [Common.Util.RequiredAttribute]
            public int Id { get; set; }
        }

        public class Response
            : Common.Entities.ListDataInfo<RiskQuestionInfo>
        {
        }

        /// <summary>
        /// Sets the lower-case names clients see. RiskId is nullable and copied as is, so a null
        /// RiskId stays null.
        /// </summary>
        [DataContract]
        public class RiskQuestionInfo
        {
            [DataMember(Name = "id")]
            public int Id { get; set; }

            [DataMember(Name = "negativeScore")]
            public int NegativeScore { get; set; }

            [DataMember(Name = "positiveScore")]
            public int PositiveScore { get; set; }
            [DataMember(Name = "question")]
            public string Question { get; set; }
            [DataMember(Name = "riskId")]
            public int? RiskId { get; set; }
        }

        public class Handler
            : IRequestHandler<Request, Response>
        {
            public Response Handle(Request message)
            {
                Response response = new Response();
                ASMS.Interfaces.IRisk _RiskServices = ASMS.Business.Factory.Resolve<ASMS.Interfaces.IRisk>();

                // Fully qualified to tell the service entity apart from the nested contract class
                // of the same name.
                List<ASMS.Entities.RiskQuestionInfo> data = null;

                data = _RiskServices.ListQuestion(message.Id);

                response.Data = data.Select(X => new RiskQuestionInfo
                {
                    Id = X.Id,
                    NegativeScore = X.NegativeScore,
                    PositiveScore = X.PositiveScore,
                    Question = X.Question,
                    RiskId = X.RiskId,
                })
                                     .ToList();

                // Equals Data.Count, with one output entry per question.
                response.Count = data.Count;
                return response;
            }
        }
    }
}

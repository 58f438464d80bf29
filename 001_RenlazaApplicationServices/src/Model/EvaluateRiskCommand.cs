/*
 * Works out a risk level from a list of answers and returns its numeric id and a translated label.
 * The handler copies each incoming answer into a RiskAnswerInfo. It passes the list and StateId to
 * the IRisk service from the factory. The resulting level's name is parsed back into the enum to
 * get the id, and only then translated for the requested Language.
 */
using Renlaza.ASMS.Interfaces;
using Renlaza.Application.Services.Entities;
using Renlaza.Application.Services.Utils;
using static Renlaza.Application.Services.Utils.Generic;
using Renlaza.Common.Util;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Renlaza.Application.Services.Model
{
    public static class EvaluateRiskCommand
    {
        public class Handler : MediatR.IRequestHandler<Request, Response>
        {
            public Response Handle(Request message)
            {
                var response = new Response();
                var objUser = Renlaza.ASMS.Business.Factory.Resolve<IRisk>();
                List<ASMS.Entities.RiskAnswerInfo> list = null;

                // The null-conditional leaves list null when ListAnswer is null, so the evaluation
                // is skipped and a default Response is returned; an empty list is still evaluated.
                list = message.ListAnswer?.Select(a => new ASMS.Entities.RiskAnswerInfo()
                {
                    ItemId = a.ItemId,
                    QuestionId = a.QuestionId,
                    Response = a.Response,
                }).ToList();

                if (list != null)
                {
                    response.Name = objUser.EvaluateRiskLevel(list, message.StateId).ToString();
                    // Parsing must come before the translation on the next line, because the
                    // translated label would no longer match an enum member name.
                    response.Id = (int)Validator.ParseEnum<ASMS.Entities.RiskLevel>(response.Name, "level");
                    response.Name =Utils.TranslateLabel.Translate(message.Language, response.Name);
                }

                return response;
            }
        }

        [DataContract]
        public class Request : MediatR.IRequest<Response>
        {
            [DataMember]
            public int Id { get; set; }
            [DataMember(Name = "listAnswer")]
            public List<RiskInfo> ListAnswer { get; set; }
            [DataMember(Name = "stateId")]
            public int StateId { get; set; }
            /// <summary>
            /// Idioma del api
            /// </summary>
            [DataMember]
            public Language Language { get; set; }
        }

        /// <summary>
        /// Respuesta del servicio
        /// </summary>
        public class Response : GenericInfoList { }
    }
}

using static Renlaza.Application.Services.Utils.Generic;
using Renlaza.ASMS.Business;
using Renlaza.ASMS.Entities;
using Renlaza.ASMS.Interfaces;
using Renlaza.Common;
using Renlaza.Common.Entities;
using Renlaza.Common.Util;
using MediatR;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Renlaza.Application.Services.Item
{
    /// <summary>
    /// Encapsula las operaciones del comando
    /// </summary>
    public static class GetRiskAnswerCommand
    {
        /// <summary>
        /// Manejador del comando
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            ///  Procesar las acciones del comando Obtener todas las respuestas de formulario de riesgos asociadas a un ítem
            /// </summary>
            /// <param name="message">Solicitud</param>
            /// <returns>Una instancia de Response</returns>
            public Response Handle(Request message)
            {
                var response = new Response();
                IRisk riskBusiness = Factory.Resolve<IRisk>();

                List<ASMS.Entities.RiskAnswerInfo> answers = null;
                // Each answer is copied into the response type so only these five fields are sent.
                answers = riskBusiness.ListAnswer(_itemId: message.Id);

                response.Data = answers.Select(X => new RiskAnswerInfo
                {
                    ItemId = X.ItemId,
                    QuestionId = X.QuestionId,
                    Response = X.Response,
                    UserId = X.UserId,
                    UserName = X.UserName,
                }).ToList();

                // The count comes from the source list, which has the same length as Data.
                response.Count = answers.Count;

                return response;
            }
        }

        /// <summary>
        /// Atributos a procesar
        /// </summary>
        [DataContract]
        public class Request : IRequest<Response>
        {
            /// <summary>
            /// Identificador del ítem
            /// </summary>
            [DataMember]
            [Required]
            public int Id { get; set; }
        }

        /// <summary>
        /// Respuesta del comando
        /// </summary>
        public class Response : ListDataInfo<RiskAnswerInfo>
        {
        }

        /// <summary>
        /// Atributos a procesar del ítem
        /// </summary>
        [DataContract]
        public class RiskAnswerInfo
        {
            /// <summary>
            /// Identificador del ítem
            /// </summary>
            [DataMember(Name = "itemId")]
            public int? ItemId { get; set; }

            /// <summary>
            /// Identificador de la pregunta
            /// </summary>
            [DataMember(Name = "questionId")]
            public int? QuestionId { get; set; }

            /// <summary>
            /// Respuesta
            /// </summary>
            [DataMember(Name = "response")]
            public int? Response { get; set; }

            /// <summary>
            /// Identificador del usuario
            /// </summary>
            [DataMember(Name = "userId")]
            public int? UserId { get; set; }

            /// <summary>
            /// Nombre del usuario
            /// </summary>
            [DataMember(Name = "userName")]
            public string UserName { get; set; }

        }
    }
}

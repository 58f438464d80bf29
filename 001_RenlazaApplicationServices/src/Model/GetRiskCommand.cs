/*
 * Fetches the risk record defined for a model in a given state and returns its fields in a
 * serializable response. Handle resolves IRisk, asks it for the record by model id and state id,
 * and maps it through ConstructObject. When no record exists, the response is returned with
 * default values instead of null.
 */
using Renlaza.ASMS.Business;
using Renlaza.ASMS.Entities;
using Renlaza.ASMS.Interfaces;
using Renlaza.Common.Util;
using MediatR;
using System.Runtime.Serialization;

namespace Renlaza.Application.Services.Model
{
    public static class GetRiskCommand
    {

        [DataContract]
        public class Request : IRequest<Response>
        {
            /// <summary>
            /// Passed as the model id to IRisk.GetbyModel.
            /// </summary>
            [DataMember]
            [Required]
            public int Id { get; set; }

            /// <summary>
            /// Passed as the state id; together with Id it selects one risk record.
            /// </summary>
            [DataMember]
            [Required]
            public int StateId { get; set; }
        }

        [DataContract]
        public class Response
        {
            /// <summary>
            /// HighRange and LowRange are copied as-is from the risk record and may be null.
            /// </summary>
            [DataMember(Name = "highRange")]
            public int? HighRange
            {
                get;
                set;
            }

            [DataMember(Name = "id")]
            public int Id
            {
                get;
                set;
            }

            [DataMember(Name = "isActive")]
            public bool IsActive
            {
                get;
                set;
            }

            [DataMember(Name = "lowRange")]
            public int? LowRange
            {
                get;
                set;
            }

            [DataMember(Name = "modelId")]
            public int? ModelId
            {
                get;
                set;
            }

            [DataMember(Name = "modelName")]
            public string ModelName
            {
                get;
                set;
            }

            [DataMember(Name = "name")]
            public string Name
            {
                get;
                set;
            }

            [DataMember(Name = "stateId")]
            public int? StateId
            {
                get;
                set;
            }

            [DataMember(Name = "stateName")]
            public string StateName
            {
                get;
                set;
            }

        }

        /// <summary>
        ///  Clase handler que permite ejecutar peticiones usando el patrón Mediator
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// When GetbyModel returns null, the caller gets an empty Response: Id 0, IsActive
            /// false, and every nullable field null.
            /// </summary>
            public Response Handle(Request message)
            {

                Response response = new Response();
                IRisk busInfo = Factory.Resolve<IRisk>();
                RiskInfo itemRisk = null;

                itemRisk = busInfo.GetbyModel(message.Id, message.StateId);

                if (itemRisk != null)
                {
                    response = ConstructObject(itemRisk);
                }

                return response;
            }
        }

        /// <summary>
        /// Construye objeto Response
        /// </summary>
        internal static Response ConstructObject(RiskInfo itemRisk)
        {
            // Maps the record field by field; StatusId and StatusName become StateId and
            // StateName.
            return new Response
            {
                HighRange = itemRisk.HighRange,
                Id = itemRisk.Id,
                IsActive = itemRisk.IsActive,
                LowRange = itemRisk.LowRange,
                ModelId = itemRisk.ModelId,
                ModelName = itemRisk.ModelName,
                Name = itemRisk.Name,
                StateId = itemRisk.StatusId,
                StateName = itemRisk.StatusName
            };
        }
    }
}

using Renlaza.ASMS.Entities;
using Renlaza.ASMS.Interfaces;
using Renlaza.ASMS.Business;
using Renlaza.Common.Util;
using MediatR;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using Renlaza.Common.Entities;
using Renlaza.Application.Services.Entities;
using Renlaza.Application.Services.Utils;
using static Renlaza.Application.Services.Utils.Generic;
using ApprovalInfo = Renlaza.Application.Services.Entities.ApprovalInfo;

namespace Renlaza.Application.Services.Item
{
    /// <summary>
    /// Encapsula las operaciones del comando
    /// </summary>
    public static class GetPreviousProcessVotingCommand
    {
        /// <summary>
        /// Manejador del comando
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            ///  Procesar las acciones del comando Obtener todas las votaciones asociadas al último proceso
            /// </summary>
            /// <param name="message">Solicitud</param>
            /// <returns>Una instancia de Response</returns>
            public Response Handle(Request message)
            {
                // Rows are grouped into one ProcessVoting per run of equal ResultId, so the list
                // from ListPreviousbyItem must already be ordered by ResultId; a ResultId that
                // reappears after another one starts a new group.
                var response = new Response();
                // Starts at zero; the first row always opens a group, since no group exists yet.
                int? resultId = CommonValues.NumberZero;
                IApprovals approvalBusiness = Factory.Resolve<IApprovals>();
                ProcessVoting prossVoting = new ProcessVoting();
                response.Data = new List<ProcessVoting>();
                List<ApprovalDetailInfo> approvalItemDetails = approvalBusiness.ListPreviousbyItem(message.ItemType, message.Id, message.IsClosed);

                foreach (ApprovalDetailInfo item in approvalItemDetails)
                {
                    // A change of ResultId opens a new group; every later row with the same
                    // ResultId is added to it.
                    if (resultId != item.ResultId || prossVoting.Voters == null)
                    {
                        prossVoting = new ProcessVoting();
                        prossVoting.Voters = new List<ApprovalInfo>();
                        prossVoting.Id = item.ResultId;
                        prossVoting.Voters.Add(ConstructObject.ConstructVoter(item));
                        prossVoting.TotalVoters = prossVoting.Voters.Count;
                        response.Data.Add(prossVoting);
                    }
                    else
                    {
                        prossVoting.Voters.Add(ConstructObject.ConstructVoter(item));
                        // TotalVoters is updated each time a voter joins the group.
                        prossVoting.TotalVoters = prossVoting.Voters.Count;
                    }

                    // Only positive ResultIds become the current key; a zero or null ResultId
                    // never replaces it, so every such row after a positive one opens its own group.
                    if (item.ResultId > CommonValues.NumberZero && item.ResultId != resultId)
                    {
                        resultId = item.ResultId;
                    }

                    // A null Result counts as NoVote; a value that matches no ResultVote case is
                    // counted nowhere.
                    if (item.Result.HasValue)
                    {
                        switch (item.Result.GetValueOrDefault())
                        {
                            case (int)Utils.Generic.ResultVote.NoApproved:
                                prossVoting.NoApproved += CommonValues.NumberOne;
                                break;

                            case (int)Utils.Generic.ResultVote.Approve:
                                prossVoting.Approved += CommonValues.NumberOne;
                                break;

                            case (int)Utils.Generic.ResultVote.MoreInformation:
                                prossVoting.MoreInformation += CommonValues.NumberOne;
                                break;
                        }
                    }
                    else
                    {
                        prossVoting.NoVote += CommonValues.NumberOne;
                    }

                    // The outcome is worked out again after every row. A strict majority is needed
                    // for Approve or NoApproved, and any tie falls to MoreInformation: 2 approved,
                    // 2 not approved and 0 more information gives MoreInformation.
                    if (prossVoting.Approved > prossVoting.NoApproved && prossVoting.Approved > prossVoting.MoreInformation)
                    {
                        prossVoting.ResultVote = Utils.Generic.ResultVote.Approve;
                    }
                    else if (prossVoting.NoApproved > prossVoting.Approved && prossVoting.NoApproved > prossVoting.MoreInformation)
                    {
                        prossVoting.ResultVote = Utils.Generic.ResultVote.NoApproved;
                    }
                    else
                    {
                        prossVoting.ResultVote = Utils.Generic.ResultVote.MoreInformation;
                    }

                    // Keeps the latest approval date. The null check comes second, but a
                    // comparison with a null long? is false, so the first value is still stored.
                    if (prossVoting.DateResult < Date.DateToLong(item.ApprovalDate) || prossVoting.DateResult == null)
                    {
                        prossVoting.DateResult = Date.DateToLong(item.ApprovalDate);
                    }
                    
                    // StateId ends up as the status of the last row read for the group.
                    prossVoting.StateId = item.StatusId;
                }
                
                response.Count = response.Data.Count;
                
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

            /// <summary>
            /// Tipo de ítem
            /// </summary>
            [DataMember]
            [Enumeration]
            public RenlazaType ItemType { get; set; }

            /// <summary>
            /// ¿El ítem esta cerrado?
            /// </summary>
            [DataMember]
            public bool IsClosed { get; set; }
        }

        /// <summary>
        /// Atributos de respuesta
        /// </summary>
        [DataContract]
        public class ProcessVoting
        {
            /// <summary>
            /// Resultados de aprobado
            /// </summary>
            [DataMember(Name = "approved")]
            public int Approved { get; set; }

            /// <summary>
            /// Fecha del resultado
            /// </summary>
            [DataMember(Name = "dateResult")]
            public long? DateResult { get; set; }

            /// <summary>
            /// Resultado identificador
            /// </summary>
            [DataMember(Name = "id")]
            public int? Id { get; set; }
            
            /// <summary>
            /// Resultados de más información
            /// </summary>
            [DataMember(Name = "moreInformation")]
            public int MoreInformation { get; set; }

            /// <summary>
            /// Resultados de no aprobado
            /// </summary>
            [DataMember(Name = "noApproved")]
            public int NoApproved { get; set; }

            /// <summary>
            /// Número de votos sin votar
            /// </summary>
            [DataMember(Name = "noVote")]
            public int NoVote { get; set; }

            /// <summary>
            /// Resultado de votación
            /// </summary>
            [DataMember(Name = "resultVote")]
            public ResultVote ResultVote { get; set; }

            /// <summary>
            /// Identificador del estado
            /// </summary>
            [DataMember(Name = "stateId")]
            public int StateId { get; set; }

            /// <summary>
            /// Número de votantes
            /// </summary>
            [DataMember(Name = "totalVoters")]
            public int TotalVoters { get; set; }

            /// <summary>
            /// Votantes
            /// </summary>
            [DataMember(Name = "voters")]
            public List<ApprovalInfo> Voters { get; set; }
        }

        /// <summary>
        /// Respuesta del comando
        /// </summary>
        public class Response : ListDataInfo<ProcessVoting>
        {
        }
    }
}

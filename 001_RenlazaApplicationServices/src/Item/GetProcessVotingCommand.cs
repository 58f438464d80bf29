/*
 * Builds the voting view of one item. It looks the item up first, because the item's Type drives
 * both approval queries and its StateId filters the history. The current approvals become the
 * voter list and its counts. The earlier approvals that share the item's current state are then
 * scanned to count how many voting rounds took place in that state. An unknown item id ends the
 * request with an ArgumentException before any approval is read.
 */
using Renlaza.ASMS.Entities;
using Renlaza.ASMS.Interfaces;
using Renlaza.ASMS.Business;
using Renlaza.Common.Util;
using MediatR;
using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using Renlaza.Application.Services.Entities;
using Renlaza.ASDK.Interfaces;
using System.Collections.Generic;
using Renlaza.Application.Services.Utils;
using ApprovalInfo = Renlaza.Application.Services.Entities.ApprovalInfo;

namespace Renlaza.Application.Services.Item
{
    /// <summary>
    /// Encapsula las operaciones del comando
    /// </summary>
    public static class GetProcessVotingCommand
    {
        /// <summary>
        /// Manejador del comando
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            ///  Procesar las acciones del comando Obtener todas las votaciones asociadas a un ítem
            /// </summary>
            /// <param name="message">Solicitud</param>
            /// <returns>Una instancia de Response</returns>
            public Response Handle(Request message)
            {
                var response = new Response();
                IApprovals businessApprovals = Factory.Resolve<IApprovals>();
                IItems businessItem = Factory.Resolve<IItems>();

                List<ApprovalDetailInfo> approvalItemDetails = null;
                RenlazaType? itemType = null;

                ASDK.Entities.ItemInfo item = businessItem.GetObject(_id: message.Id);

                // A null item stops the handler with "InvalidItemId", so every later step works on
                // an item that was found and whose Type and StateId can be read.
                if (item != null)
                {
                    itemType = item.Type;
                }
                else
                {
                    throw new ArgumentException("InvalidItemId");
                }

                // Only the current approvals feed the voter list; the previous ones are read
                // separately below and are used only to count rounds.
                approvalItemDetails = businessApprovals.ListCurrentbyItem(
                            _type: itemType.Value,
                            _id: message.Id,
                            _isByParents: false);

                int countVoters;
                // ConstructListVoter returns the voter entries and also reports, through its out
                // parameter, the number stored below as CompletedVotes.
                response.Content = Utils.ConstructList.ConstructListVoter(approvalItemDetails, out countVoters);
                // TotalItems and TurnOut both take the number of voter entries built, while
                // CompletedVotes comes from the out count, so it can differ from them.
                response.TotalItems = response.Content.Count;
                response.TurnOut = response.Content.Count;
                response.CompletedVotes = countVoters;

                approvalItemDetails = new List<ApprovalDetailInfo>();
                // History is narrowed to rows whose StatusId equals the item's current StateId, so
                // only rounds held in the present state are counted.
                approvalItemDetails = businessApprovals.ListPreviousbyItem(
                            _type: itemType.Value,
                            _id: message.Id,
                            _isByParents: false)
                            .FindAll(x => x.StatusId.Equals(item.StateId.Value));

                int countVoteState = 0;
                if (approvalItemDetails.Count > 0)
                {
                    // Counts runs of equal ResultId in list order. processTemp starts at zero, and
                    // each row whose ResultId differs from the one before opens a new round.
                    // Example: ResultIds 5, 5, 8, 8 give 2. Leading rows with ResultId 0 add
                    // nothing until the value changes, and a null ResultId differs from 0, so it
                    // counts.
                    int? processTemp = CommonValues.NumberZero;
                    foreach (var processHistory in approvalItemDetails)
                    {
                        if (processTemp != processHistory.ResultId)
                        {
                            countVoteState++;
                            processTemp = processHistory.ResultId;
                        }
                    }
                }
                else
                {
                    // An empty filtered history still reports one round in the current state.
                    countVoteState = 1;
                }

                response.CountVoteState = countVoteState;
                // StateId returns the same state value that filtered the history above.
                response.StateId = item.StateId;                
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
            /// Identificador del item
            /// </summary>
            [DataMember]
            [Required]
            public int Id { get; set; }
        }


        /// <summary>
        /// Atributos de respuesta
        /// </summary>
        [DataContract]
        public class Response
        {
            /// <summary>
            /// Número de votos completados
            /// </summary>
            [DataMember(Name = "completedVotes")]
            public int CompletedVotes { get; set; }

            /// <summary>
            /// Lista de aprobaciones
            /// </summary>
            [DataMember(Name = "content")]
            public List<ApprovalInfo> Content { get; set; }

            /// <summary>
            /// Número de procesos de votación en el estado actual
            /// </summary>
            [DataMember(Name = "countVoteState")]
            public int CountVoteState { get; set; }

            /// <summary>
            /// Identificador del estado
            /// </summary>
            [DataMember(Name = "stateId")]
            public int? StateId { get; set; }

            /// <summary>
            /// Total de aprobaciones
            /// </summary>
            [DataMember(Name = "totalItems")]
            public int TotalItems { get; set; }

            /// <summary>
            /// Número de participantes
            /// </summary>
            [DataMember(Name = "turnout")]
            public int TurnOut { get; set; }
        }
    }
}

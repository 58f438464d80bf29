/*
 * Lists the states available for a model, either the starting states or those that follow a given
 * state, marking which of them have a risk record or an active approval vote. Handle picks the
 * list call from whether StateId is set, then ConstructList builds one StatusData per state. For
 * each state it performs two more lookups, so the number of backend calls grows with the number of
 * states.
 */
using Renlaza.ASMS.Business;
using Renlaza.ASMS.Entities;
using Renlaza.ASMS.Interfaces;
using Renlaza.Application.Services.Entities;
using Renlaza.Common.Entities;
using Renlaza.Common.Util;
using MediatR;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Renlaza.Application.Services.Model
{
    public static class GetStatesByModelCommand
    {
        /// <summary>
        /// Request de listar StatesByModel
        /// </summary>
        [DataContract]
        public class Request : IRequest<Response>
        {
            /// <summary>
            /// Model id, used both to list states and to look up each state's risk.
            /// </summary>
            [Required]
            public int Id { get; set; }

            /// <summary>
            /// When null, the model's initial states are returned; when set, the states listed by
            /// ListSequencebyModel from this state.
            /// </summary>
            [DataMember]
            public int? StateId { get; set; }

            public RenlazaType ItemType { get; set; }
        }

        /// <summary>
        /// Response Lista de Status para roles
        /// </summary>
        public class Response : ListDataInfo<StatusData>
        { }

        /// <summary>
        /// Handler de Request de Usuarios Status
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            public Response Handle(Request message)
            {
                Response response = new Response();
                List<StatusInfo> list = null;
                IStatus busInfo = Factory.Resolve<IStatus>();

                if (message.StateId != null)
                {
                    list = busInfo.ListSequencebyModel((int)message.StateId, message.ItemType, message.Id);
                }
                else
                {
                    list = busInfo.ListInitialbyModel(message.ItemType, message.Id);
                }

                response.Data = ConstructList(list, message);
                // ConstructList adds exactly one entry per status, so this equals Data.Count.
                response.Count = list.Count;

                return response;
            }
        }

        /// <summary>
        /// Construye lista de Status
        /// </summary>
        internal static List<StatusData> ConstructList(List<StatusInfo> list, Request message)
        {
            // Builds the list in the same order as the input, with one entry per status.
            IApprovals busApprovals = Factory.Resolve<IApprovals>();
            IRisk busRisk = Factory.Resolve<IRisk>();
            List<StatusData> finalList = new List<StatusData>();
            StatusData itemStatus;

            foreach (var item in list)
            {
                // Risk is looked up by model id and this status id; any returned record sets
                // HaveRisk to true.
                var haveRisk = busRisk.GetbyModel(message.Id, item.Id);
                var haveApproval = busApprovals.GetObjectVoting(item.Id); // item.Id es el estado destino

                itemStatus = new StatusData
                {
                    BackgroundColorRgb = item.BackgroundColorRgb,
                    Description = item.Description,
                    ForegroundColorRgb = item.ForegroundColorRgb,
                    Id = item.Id,
                    Name = item.Name,
                    IsFinal = item.IsFinal
                };

                // Voting is on only when an approval record exists and its Active value is 1; a
                // missing record or any other value gives false.
                if (haveApproval == null || haveApproval.Active != 1)
                {
                    itemStatus.IsVotingProcess = false;
                }
                else if (haveApproval.Active.Equals(1))
                {
                    itemStatus.IsVotingProcess = true;
                }

                if (haveRisk == null)
                {
                    itemStatus.HaveRisk = false;
                }
                else
                {
                    itemStatus.HaveRisk = true;
                }

                finalList.Add(itemStatus);
            }

            return finalList;
        }
    }
}

/*
 * Records a vote on an item. The item is read first so its current state can be passed, with the
 * vote and description, to IApprovals.UpdateVoting, whose return value becomes Result. StatusId
 * reports the state read before voting unless StatusWasChanged is set, in which case
 * BeforeStatusId and StatusId carry the before and after states. Any exception is rethrown as
 * ArgumentException carrying the original message.
 */
using System;
using System.Runtime.Serialization;
using Renlaza.ASDK.Entities;
using Renlaza.ASDK.Interfaces;
using Renlaza.ASMS.Business;
using Renlaza.ASMS.Interfaces;
using Renlaza.Common.Util;
using MediatR;

namespace Renlaza.Application.Services.Item
{
    /// <summary>
    /// Comando con el que agregar un voto a un item
    /// </summary>
    public static class AddVoteCommand
    {
        /// <summary>
        /// Contrato de las peticiones
        /// </summary>
        [DataContract]
        public class Request : IRequest<Response>
        {
            /// <summary>
            /// Has no explicit name, so it serializes as "Id" while the other members use
            /// lower-case names.
            /// </summary>
            [DataMember, Required]
            public int Id { get; set; }

            [DataMember(Name = "vote"), Required]
            public int Vote { get; set; }

            [DataMember(Name = "description"), Required]
            public string Description { get; set; }
        }

        /// <summary>
        /// Contrato de las respuestas
        /// </summary>
        [DataContract]
        public class Response
        {
            /// <summary>
            /// Filled only when StatusWasChanged is true.
            /// </summary>
            [DataMember(Name = "beforeStatusId")]
            public int? BeforeStatusId { get; set; }

            /// <summary>
            /// Holds the pre-vote state when the status did not change.
            /// </summary>
            [DataMember(Name = "statusId")]
            public int? StatusId { get; set; }

            [DataMember(Name = "reasonId")]
            public int? ReasonId { get; set; }

            [DataMember(Name = "result")]
            public bool Result { get; set; }

            [DataMember(Name = "statusWasChanged")]
            public bool StatusWasChanged { get; set; }
        }

        /// <summary>
        /// Manejador de comandos para agregar votación a un item
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Ejecuta la lógica de manejo de peticiones
            /// </summary>
            /// <param name="message">Parámetros de entrada</param>
            /// <returns>Respuesta del servicio</returns>
            public Response Handle(Request message)
            {
                bool si = true;

                // Both flags start false, so they stay false unless the steps below set them.
                var resultService = new Response
                {
                    Result = false,
                    StatusWasChanged = false
                };

                var approvalService = Factory.Resolve<IApprovals>();
                var itemsService = Factory.Resolve<IItems>();

                int? resultStatusId = null;
                int? resultReasonId = null;
                // Starts at 0 but is overwritten with the item's StateId before any use.
                int? previousStatusId = 0;

                try
                {
                    // If GetObject returns null, reading StateId throws, and the catch reports it
                    // as ArgumentException.
                    ItemInfo itemData = itemsService.GetObject(message.Id);

                    // A null StateId makes the (int) cast in the next call throw, which also ends
                    // up as ArgumentException.
                    previousStatusId = itemData.StateId;

                    //Se ejecuta el servicio de edición de votación
                    resultService.Result = approvalService.UpdateVoting(message.Id, (int)previousStatusId, message.Vote, message.Description);

                    #region Se compara el estado del elemento luego de realizar la votación

                    // The comparison runs only when resultStatusId has a value; otherwise
                    // StatusWasChanged keeps its initial false.
                    if (resultStatusId != null)
                    {
                        if (resultStatusId.Equals(previousStatusId)) resultService.StatusWasChanged = false;
                        else resultService.StatusWasChanged = true;
                    }

                    #endregion

                    #region Se llena la información de retorno del servicio

                    var estadohomologado = resultService.StatusWasChanged;
                    if (estadohomologado)
                    {
                        if (estadohomologado == si)
                        {
                            resultService.BeforeStatusId = previousStatusId;
                            resultService.StatusId = resultStatusId;
                        }
                    }
                    else resultService.StatusId = previousStatusId;


                    resultService.ReasonId = resultReasonId;

                    #endregion
                }
                catch (Exception e)
                {
                    // The original exception type is not kept, so callers see ArgumentException
                    // whatever the failure was.
                    throw new ArgumentException(e.Message);
                }

                return resultService;
            }
        }
    }
}

/*
 * Lists the distinct states of one model for a given item type for a Gantt view. Handle fetches
 * the model's statuses through the resolved IStatus service and passes them to Construct.
 * Construct keeps one entry per status Id, copies each entry's background colour, Id and name into
 * a State, and returns the States sorted by Id. Count and TotalPage both carry the number of
 * states, so the result is one unpaged list. A model with no statuses ends in an ArgumentException
 * instead of an empty response.
 */
using Renlaza.ASDK.Entities;
using Renlaza.ASMS.Business;
using Renlaza.ASMS.Entities;
using Renlaza.ASMS.Interfaces;
using Renlaza.Common.Entities;
using MediatR;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Renlaza.Application.Services.Task
{
    /// <summary>
    /// GanttStateListCommand
    /// </summary>
    public static class GanttStateListCommand
    {
        #region Metodo que construye la lista de los estados

        /// <summary>
        /// Construct
        /// </summary>
        /// <param name="listStatusbyModel"></param>
        /// <param name="modelId"></param>
        /// <returns></returns>
        internal static List<State> Construct(List<StatusInfo> listStatusbyModel, int modelId)
        {
            // Listado de estados
            var listStatus = new List<State>();

            // Grouping by Id collapses duplicate statuses: if the service returns Id 4 twice and
            // Id 2 once, there are two groups and so two States come out.
            var groupedByStates = listStatusbyModel.GroupBy(x => x.Id).ToList();

            // Obtengo información de los estados
            foreach (var state in groupedByStates)
            {
                // Find returns the first status whose Id matches the group key, so for a
                // duplicated Id the colour and name of its first occurrence are the ones kept.
                var statusInfo = listStatusbyModel.Find(x => x.Id.Equals(state.Key));

                if (statusInfo != null)
                {
                    listStatus.Add(new State
                    {
                        BackgroundColor = statusInfo.BackgroundColorRgb,
                        StateId = statusInfo.Id,
                        StateName = statusInfo.Name
                    });
                }
            }

            // Sorting by StateId gives ascending order regardless of the order the service
            // returned, e.g. Ids 7, 2, 5 come out as 2, 5, 7.
            return listStatus.OrderBy(x => x.StateId).ToList();
        }

        #endregion Metodo que construye la lista de los estados

        #region Handler

        /// <summary>
        /// Handler
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            #region IRequestHandler Members

            /// <summary>
            /// Devuelve la data
            /// </summary>
            /// <param name="message">Peticion solicitada</param>
            /// <returns></returns>
            public Response Handle(Request message)
            {
                Response response = new Response();

                // Instancio la session del business
                IStatus businessStatus = Factory.Resolve<IStatus>();

                // Se obtienen los estatos del modelo
                var listStatusbyModel = new List<StatusInfo>();

                // The empty list created above is replaced by the service result here; a null
                // result is caught by the check that follows.
                listStatusbyModel = businessStatus.ListbyModel(message.ItemType, message.ModelId);

                // Both a null and an empty list fall through to the exception, so a returned
                // response always has at least one State in Data.
                if (listStatusbyModel != null && listStatusbyModel.Count > 0)
                {
                    // Construir el resultado u objeto de la consulta
                    response.Data = Construct(listStatusbyModel, message.ModelId);
                    // Count and TotalPage are both set to the number of distinct states, since no
                    // paging is applied.
                    response.Count = response.Data.Count;
                    response.TotalPage = response.Data.Count;
                }
                else
                {
                    // The message is the literal ThereAreNoStatusForTheModel, and the exception
                    // propagates to the caller of Handle instead of a response being returned.
                    throw new ArgumentException("ThereAreNoStatusForTheModel");
                }
                // Resultados
                return response;
            }

            #endregion IRequestHandler Members
        }

        #endregion Handler

        #region Request

        /// <summary>
        /// Request
        /// </summary>
        [DataContract]
        public class Request : IRequest<Response>
        {
            #region Atributos


            /// <summary>
            /// ModelId
            /// </summary>
            [DataMember(Name = "modelId")]
            public int ModelId { get; set; }

            /// <summary>
            /// ItemType
            /// </summary>
            [DataMember(Name = "itemType")]
            public RenlazaType ItemType { get; set; }


            #endregion Atributos
        }

        #endregion Request

        #region Response

        /// <summary>
        /// Response
        /// </summary>
        [DataContract]
        public class Response : ListDataInfo<State>
        {
            /// <summary>
            /// Numero total de paginas
            /// </summary>
            [DataMember(Name = "totalPage")]
            public int TotalPage { get; set; }
        }

        #endregion Response

        #region State

        /// <summary>
        /// State
        /// </summary>
        [DataContract]
        public class State
        {
            /// <summary>
            /// BackgroundColor
            /// </summary>
            [DataMember(Name = "backgroundColor")]
            public string BackgroundColor { get; set; }

            /// <summary>
            /// StateId
            /// </summary>
            [DataMember(Name = "stateId")]
            public int? StateId { get; set; }

            /// <summary>
            /// StateName
            /// </summary>
            [DataMember(Name = "stateName")]
            public string StateName { get; set; }
            
        }

        #endregion State
    }
}

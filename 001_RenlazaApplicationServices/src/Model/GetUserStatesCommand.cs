/*
 * Returns only the final states defined for a model of a given item type. Handle lists every state
 * through IStatus.ListbyModel, and ConstructList copies those with IsFinal set into StatusData.
 * Count reflects the filtered list, not the full list from the backend.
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
    public static class GetUserStatesCommand
    {
        /// <summary>
        /// Request de listar StatesRol
        /// </summary>
        [DataContract]
        public class Request : IRequest<Response>
        {
            /// <summary>
            /// Model id whose states are listed.
            /// </summary>
            [Required]
            public int Id { get; set; }

            [Required]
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

                list = busInfo.ListbyModel(message.ItemType, message.Id);

                response.Data = ConstructList(list, message);
                // Taken from the filtered Data, so non-final states are not counted.
                response.Count = response.Data.Count;

                return response;

            }
        }

        /// <summary>
        /// Construye lista de Status
        /// </summary>
        internal static List<StatusData> ConstructList(List<StatusInfo> list, Request message)
        {
            // Non-final states are dropped; an input with no final states produces an empty list,
            // and the order of the rest is kept.
            List<StatusData> finalList = new List<StatusData>();
            foreach (var item in list)
            {
                if (item.IsFinal)
                {
                    finalList.Add(new StatusData
                    {
                        BackgroundColorRgb = item.BackgroundColorRgb,
                        Description = item.Description,
                        ForegroundColorRgb = item.ForegroundColorRgb,
                        Id = item.Id,
                        Name = item.Name,
                        IsFinal = item.IsFinal
                    });
                }

            }

            return finalList;
        }

    }
}

/*
 * Lists the related items of a given item whose status is not final. The item is loaded and its
 * type must be one of seven accepted types. Depending on IsReverse, relations of RelationTypeId
 * are read with ListbyChild or ListbyParent. Each related item's status is then looked up, and
 * those marked IsFinal are dropped. The rest are projected to TaskInfo, with dates converted to
 * long values.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Renlaza.ASDK.Entities;
using Renlaza.ASDK.Interfaces;
using Renlaza.Application.Services.Utils;
using Renlaza.ASMS.Business;
using Renlaza.ASMS.Entities;
using Renlaza.ASMS.Interfaces;
using Renlaza.Common.Entities;
using Renlaza.Common.Util;
using MediatR;

namespace Renlaza.Application.Services.Item
{
    /// <summary>
    /// Trae las tareas activas de un elemento
    /// </summary>
    public static class GetActiveTasksCommand
    {
        /// <summary>
        /// Define el contrato de la respuesta de la operación [GetActiveTasks] de los elementos(Físicos, lógicos o conceptos).
        /// </summary>
        public class Response : ListDataInfo<TaskInfo>
        {
        }

        /// <summary>
        /// Contrato de solicitud de la operación de tareas activas
        /// </summary>
        [DataContract]
        public class Request : IRequest<Response>
        {
            /// <summary>
            /// Id of the item whose relations are read; an unknown id raises "ItemIdNotExist".
            /// </summary>
            [DataMember, Required]
            public int Id { get; set; }

            /// <summary>
            /// When false or omitted, the item is treated as the parent side and ListbyParent is
            /// used.
            /// </summary>
            [DataMember]
            public bool IsReverse { get; set; }

            /// <summary>
            /// Nullable in the contract, but for every accepted type the handler reads .Value, so a
            /// missing value throws InvalidOperationException.
            /// </summary>
            [DataMember]
            public int? RelationTypeId { get; set; }
        }

        /// <summary>
        /// Define el contrato de la respuesta de la operación [GetActiveTasks] de los elementos(Físicos, lógicos o conceptos).
        /// </summary>
        [DataContract]
        public class TaskInfo
        {
            [DataMember(Name = "backgroundColorRgb")]
            public string BackgroundColorRgb { get; set; }

            /// <summary>
            /// Filled through Date.DateToLong from the related item's ClosedDate.
            /// </summary>
            [DataMember(Name = "closedDate")]
            public long? ClosedDate { get; set; }

            [DataMember(Name = "description")]
            public string Description { get; set; }

            [DataMember(Name = "groupId")]
            public int? GroupId { get; set; }

            [DataMember(Name = "groupName")]
            public string GroupName { get; set; }

            [DataMember(Name = "id")]
            public int Id { get; set; }

            [DataMember(Name = "openedDate")]
            public long? OpenedDate { get; set; }

            [DataMember(Name = "responsibleId")]
            public int? ResponsibleId { get; set; }

            [DataMember(Name = "responsibleName")]
            public string ResponsibleName { get; set; }

            [DataMember(Name = "stateId")]
            public int? StateId { get; set; }

            [DataMember(Name = "stateName")]
            public string StateName { get; set; }

            [DataMember(Name = "subject")]
            public string Subject { get; set; }
        }

        /// <summary>
        /// Manejador de peticiones de la operación de tareas activas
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
                var responseList = new Response();
                List<ItemInfo> list = null;
                List<ItemInfo> newList = new List<ItemInfo>();
                var servicioItem = Factory.Resolve<IItems>();                

                var itemActual = servicioItem.GetObject(message.Id);

                // Checked before the type switch, because reading Type on null would throw.
                if (itemActual == null)
                {
                    throw new System.ArgumentException("ItemIdNotExist");
                }

                RenlazaType tipoItem = itemActual.Type;

                // Only Asset, Incident, Problem, Change, Request, PCConfiguration and Release are
                // accepted; any other type raises "InvalidType".
                switch (tipoItem)
                {
                    case RenlazaType.Asset:
                    case RenlazaType.Incident:
                    case RenlazaType.Problem:
                    case RenlazaType.Change:
                    case RenlazaType.Request:
                    case RenlazaType.PCConfiguration:
                    case RenlazaType.Release:
                        if (message.IsReverse)
                        {
                            // IsReverse selects the direction: ListbyChild here, ListbyParent
                            // otherwise, both over RepositoryType.All.
                            list = servicioItem.ListbyChild(message.Id, message.RelationTypeId.Value, RepositoryType.All);
                        }
                        else
                        {
                            list = servicioItem.ListbyParent(message.Id, message.RelationTypeId.Value, RepositoryType.All);
                        }
                        break;

                    default:
                        throw new System.ArgumentException("InvalidType");
                }

                var itemStatus = Factory.Resolve<IStatus>();
                // One status lookup per related item; an item whose StateId is null makes .Value
                // throw.
                foreach (ItemInfo itemParent in list)
                {
                    var status = itemStatus.GetObject(itemParent.StateId.Value);
                    // Items in a final status are excluded, so for example three related items
                    // with one closed yield two entries.
                    if (!status.IsFinal)
                        newList.Add(itemParent);
                }

                responseList.Data = newList.Select(x => new TaskInfo()
                {
                    BackgroundColorRgb = x.BackgroundColorRgb,
                    ClosedDate = Date.DateToLong(x.ClosedDate),
                    Description = x.Description,
                    GroupId = x.GroupId,
                    GroupName = x.GroupName,
                    Id = x.Id,
                    OpenedDate = Date.DateToLong(x.OpenedDate),
                    ResponsibleId = x.ResponsibleId,
                    ResponsibleName = x.ResponsibleName,
                    StateId = x.StateId,
                    StateName = x.StateName,
                    Subject = x.Subject
                }).ToList();
                // Count is the number after filtering, not the number of related items first
                // listed.
                responseList.Count = newList.Count;
                
                return responseList;
            }
        }
    }
}

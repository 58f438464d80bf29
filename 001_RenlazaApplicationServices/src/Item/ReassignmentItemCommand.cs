using Renlaza.ASDK.Interfaces;
using Renlaza.ASMS.Business;
using Renlaza.ASMS.Entities;
using Renlaza.ASS.Interfaces;
using Renlaza.Common.Util;
using MediatR;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Renlaza.Application.Services.Item
{
    /// <summary>
    /// Nombre Comando: ReassignmentItemCommand
    /// Descripción: Comando para ejecutar operaciones de routing de items.
    /// </summary>
    public static class ReassignmentItemCommand
    {
        /// <summary>
        /// Manejador del comando
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Método para ejecutar el comando
            /// </summary>
            /// <param name="message">Parámetros de entrada</param>
            /// <returns>Salida del comando</returns>
            public Response Handle(Request message)
            {
                Response response = new Response();

                // Both lists are created before any routing so the response always carries them,
                // empty with count 0 when nothing was processed.
                response.Success = new Success { Content = new List<Content>() };
                response.Fail = new Fail { Content = new List<Content>() };
                
                // One RoutingManualInfo is shared by every item, and only CaseId changes per
                // iteration. UserInactive is the current specialist and UserReplace the one taking
                // over.
                RoutingManualInfo routingManualInfo = new RoutingManualInfo
                {
                    CaseType = message._ItemType,
                    CauseId = message.CauseId,
                    CreateUser = Generic.GetCurrentUser().Value,
                    UserInactive = message.SpecialistId,
                    UserReplace = message.NewSpecialistId
                };

                IArticle serviceArticle = Factory.Resolve<IArticle>();

                // The switch uses _ItemType, not the string ItemType. Types not listed route
                // nothing and return both lists empty.
                switch (message._ItemType)
                {
                    case RenlazaType.Article:
                        // Items must be non-null. A duplicate id is routed again and appears twice
                        // in the results.
                        foreach (Items item in message.Items)
                        {
                            // Ids of zero or below go to Fail without calling the service.
                            if (item.Id <= 0)
                            {
                                response.Fail.Content.Add(new Content { Id = item.Id });
                                continue;
                            }

                            // Any exception from Route marks only this item as failed. Its details
                            // are dropped and the loop goes on, so earlier successes stand.
                            try
                            {
                                routingManualInfo.CaseId = item.Id;
                                serviceArticle.Route(routingManualInfo);
                                response.Success.Content.Add(new Content { Id = item.Id });
                            }
                            catch
                            {
                                response.Fail.Content.Add(new Content { Id = item.Id });
                            }
                        }

                        break;
                    case RenlazaType.Change:
                    case RenlazaType.Incident:
                    case RenlazaType.Problem:
                    case RenlazaType.Request:
                    case RenlazaType.Task:
                    case RenlazaType.Issue:
                        // Change, Incident, Problem, Request, Task and Issue share this path
                        // through IItems.Route, while articles go through IArticle.Route.
                        foreach (Items item in message.Items)
                        {
                            if (item.Id <= 0)
                            {
                                response.Fail.Content.Add(new Content { Id = item.Id });
                                continue;
                            }

                            // CaseId is set before the call so the shared routing info points at
                            // this item.
                            routingManualInfo.CaseId = item.Id;

                            IItems serviceItems = Factory.Resolve<IItems>();

                            // As with articles, a failure here affects only this item and the loop
                            // continues.
                            try
                            {
                                serviceItems.Route(routingManualInfo);
                                response.Success.Content.Add(new Content { Id = item.Id });
                            }
                            catch
                            {
                                response.Fail.Content.Add(new Content { Id = item.Id });
                            }
                        }
                        break;
                    default:
                        break;
                }


                // Counts are taken from the lists after the loop. For the listed types,
                // Success.Count plus Fail.Count equals the number of Items sent.
                response.Fail.Count = response.Fail.Content.Count;
                response.Success.Count = response.Success.Content.Count;

                return response;
            }
        }

        /// <summary>
        /// Nombre Entidad: Items.
        /// Descripción: Clase que representa items que se desea reasignar.
        /// </summary>
        [DataContract]
        public class Items
        {
            /// <summary>
            /// Id del item
            /// </summary>
            [DataMember(Name = "id")]
            public int Id { get; set; }
        }

        /// <summary>
        /// Entrada del comando
        /// </summary>
        [DataContract]
        public class Request : IRequest<Response>
        {
            /// <summary>
            /// Obtiene el CaseTypo del Item seleccionado.
            /// </summary>
            public RenlazaType _ItemType { get; set; }

            /// <summary>
            /// Id causa.
            /// </summary>
            [DataMember(Name = "causeId")]
            [Required]
            public int CauseId { get; set; }

            /// <summary>
            /// Id del grupo.
            /// </summary>
            [DataMember(Name = "groupId")]
            [Required]
            public int GroupId { get; set; }

            /// <summary>
            /// Listado de Items
            /// </summary>
            [DataMember(Name = "items")]
            public List<Items> Items { get; set; }

            /// <summary>
            /// Tipo de item
            /// </summary>
            [DataMember(Name = "itemType")]
            [Required]
            public string ItemType { get; set; }

            /// <summary>
            /// Especialista a asociar.
            /// </summary>
            [DataMember(Name = "newSpecialistId")]
            [Required]
            public int NewSpecialistId { get; set; }

            /// <summary>
            /// Id del especialista actual
            /// </summary>
            [DataMember(Name = "specialistId")]
            [Required]
            public int SpecialistId { get; set; }

        }

        /// <summary>
        /// Estructura de respuesta del comando
        /// </summary>
        [DataContract]
        public class Response
        {
            /// <summary>
            /// Las tareas que se ejecutaron con exito.
            /// </summary>
            [DataMember(Name = "success")]
            public Success Success { get; set; }

            /// <summary>
            /// Las tareas que no se eejcutaron con eito
            /// </summary>
            [DataMember(Name = "fail")]
            public Fail Fail { get; set; }
        }

        /// <summary>
        /// Resolución exitosa de la tarea
        /// </summary>
        [DataContract]
        public class Success
        {
            /// <summary>
            /// Id del Item que se le reasigno y cerro la tarea con exito.
            /// </summary>
            [DataMember(Name = "content")]
            public List<Content> Content { get; set; }

            /// <summary>
            /// Cantidad de items reasignados y resueltos con exito.
            /// </summary>
            [DataMember(Name = "count")]
            public int Count { get; set; }
        }

        /// <summary>
        /// Resolución con errores de la tarea.
        /// </summary>
        [DataContract]
        public class Fail
        {
            /// <summary>
            /// Id del item que no se le reasigno y cerro la tarea con exito.
            /// </summary>
            [DataMember(Name = "content")]
            public List<Content> Content { get; set; }

            /// <summary>
            /// Cantidad de items reasignados y resueltos sin exito.
            /// </summary>
            [DataMember(Name = "count")]
            public int Count { get; set; }
        }

        /// <summary>
        /// Nombre Entidad: Content.
        /// Descripción: Clase que representa la respuesta de id de la tarea reasignada.
        /// </summary>
        [DataContract]
        public class Content
        {
            /// <summary>
            /// Id del item resuelto con exito
            /// </summary>
            [DataMember(Name = "id")]
            public int Id { get; set; }
        }
    }
}

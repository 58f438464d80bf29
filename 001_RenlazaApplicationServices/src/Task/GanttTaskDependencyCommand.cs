namespace Renlaza.Application.Services.Task
{
    using Renlaza.ASMS.Business;
    using Renlaza.ASMS.Entities;
    using Renlaza.ASMS.Interfaces;
    using Renlaza.Common.Entities;
    using MediatR;
    using System.Runtime.Serialization;
    using System.Collections.Generic;

    /// <summary>
    /// Represents the request to get task dependency items.
    /// </summary>
    public static class GanttTaskDependencyCommand
    {
        /// <summary>
        /// Generates the information for add Dependencies.
        /// </summary>
        /// <param name="listDependenciesbyModel">List of dependencies.</param>
        /// <param name="templateId">Identifier of template.</param>
        /// <returns>List with the information for Gantt.</returns>
        internal static List<TaskDependency> Construct(List<TaskPredecessorInfo> listDependenciesbyModel, int templateId)
        {
            List<TaskDependency> dataDependency = new List<TaskDependency>();
            // An empty list gives an empty result, so Count and TotalPage are both zero.
            if (listDependenciesbyModel.Count > 0)
            {
                // When the first link already starts at the template, the template leads the
                // chain. Only one entry is returned, holding the template as predecessor and no
                // successor. With template 7 and links (7→9), (9→4), the result is just (7→none).
                if (listDependenciesbyModel[0].PredecesorId.Equals(templateId))
                {
                    dataDependency.Add(new TaskDependency()
                                {
                                    TemplateId = templateId,
                                    PredecessorId = listDependenciesbyModel[0].PredecesorId,
                                    SuccessorId = null
                                });
                }
                else
                {
                    int i = -1;
                    do
                    {
                        // The index starts at -1 so that the first pass reads item 0. The loop
                        // then keeps going until it has added the link whose successor is the
                        // template, and that link is included. For example, with template 7 and
                        // links (3→5), (5→7), (7→9), the result is (3→5) and (5→7).
                        i++;
                        if (i < listDependenciesbyModel.Count)
                        {
                            dataDependency.Add(new TaskDependency()
                            {
                                TemplateId = templateId,
                                PredecessorId = listDependenciesbyModel[i].PredecesorId,
                                SuccessorId = listDependenciesbyModel[i].SuccesorId
                            });
                        }

                        // Stopping at the last index keeps the loop condition from reading past
                        // the end when no link names the template as successor. In that case every
                        // link is returned.
                        if (i.Equals(listDependenciesbyModel.Count - 1))
                        {
                           break;
                        }

                    } while (listDependenciesbyModel[i].SuccesorId.Equals(templateId) == false);
                }
            }

            return dataDependency;
        }

        /// <summary>
        /// Represents the get dependencies request handler.
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Processes the specified request to get task dependency items.
            /// </summary>
            /// <param name="message">Request to get the dependency items.</param>
            /// <returns>Response with the collection list of dependency types.</returns>
            public Response Handle(Request message)
            {
                Response responseListDependency = new Response();
                ITask taskManager = Factory.Resolve<ITask>();
                List<TaskPredecessorInfo> listDependenciesbyModel = null;
                // Only the model decides which links come back. The template just marks where the
                // chain ends.
                listDependenciesbyModel = taskManager.ListDependenciesbyModel(message.ModelId);
                // Construct reads Count on this list, so the manager has to return a list rather
                // than null.
                responseListDependency.Data = Construct(listDependenciesbyModel, message.TemplateId);
                responseListDependency.Count = responseListDependency.Data.Count;
                // TotalPage gets the number of items, not a number of pages, so it always equals
                // Count.
                responseListDependency.TotalPage = responseListDependency.Data.Count;

                return responseListDependency;
            }
        }

        /// <summary>
        /// Represents the request info to get task dependency items.
        /// </summary>
        [DataContract]
        public class Request : IRequest<Response>
        {
            /// <summary>
            /// Gets or sets the identifier of model
            /// </summary>
            [DataMember(Name = "modelId")]
            public int ModelId { get; set; }

            /// <summary>
            /// Gets or sets the identifier of template
            /// </summary>
            [DataMember(Name = "templateId")]
            public int TemplateId { get; set; }
        }

        /// <summary>
        /// Represents the response info to get task dependency items.
        /// </summary>
        [DataContract]
        public class Response : ListDataInfo<TaskDependency>
        {
            /// <summary>
            /// Gets or sets the total pages.
            /// </summary>
            [DataMember(Name = "totalPage")]
            public int TotalPage { get; set; }
        }

        /// <summary>
        /// Represents the dependency  info to graph on the Gantt. 
        /// </summary>
        [DataContract]
        public class TaskDependency
        {
            /// <summary>
            /// Gets or sets the template id.
            /// </summary>
            [DataMember(Name = "templateId")]
            public int TemplateId { get; set; }

            /// <summary>
            /// Gets or sets the predecessor id.
            /// </summary>
            [DataMember(Name = "predecessorId")]
            public int? PredecessorId { get; set; }

            /// <summary>
            /// Gets or sets the successor id.
            /// </summary>
            [DataMember(Name = "successorId")]
            public int? SuccessorId { get; set; }
        }
    }
}

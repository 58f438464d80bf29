/*
 * Exposes task and Gantt operations as authenticated REST endpoints that check and normalize
 * incoming requests before passing them to command handlers through Send. Each method has the same
 * shape. It starts with a null or empty response, throws ArgumentException with a message key on
 * bad input, and parses string ids and enum names into typed fields. It then fills defaults for
 * language, repository and filter text, and calls Send. Any exception, from validation or from
 * Send, is passed to WebServiceBase.HandleException with a failure key and two labels, and the
 * method then returns whatever response it holds.
 */
namespace Renlaza.Rest.API.Services
{
    using System;
    using System.Collections.Generic;
    using Renlaza.Application.Services.Interface;
    using Renlaza.Application.Services.Item;
    using Renlaza.Application.Services.Task;
    using static Renlaza.Application.Services.Utils.Generic;
    using Renlaza.ASMS.Entities;
    using Renlaza.Common.Util;
    using Renlaza.Rest.API.Infraestructure;
    using Renlaza.Rest.API.Services.Util;
    using AddCommand = Renlaza.Application.Services.Task.AddCommand;
    using DeleteCommand = Renlaza.Application.Services.Task.DeleteCommand;
    using UpdateCommand = Renlaza.Application.Services.Task.UpdateCommand;

    public class TaskRest : AuthenticatedWebServiceBase, ITaskREST
    {   
        /// <summary>
        /// Adds effort to the task named in the route. The route id replaces any Id in the body. A
        /// non-numeric id is rejected by Validator.Parse before the Effort and TimeType checks run.
        /// </summary>
        public AddEffortCommand.Response AddEffort(string id, AddEffortCommand.Request request)
        {
            AddEffortCommand.Response response = null;
            try
            {
                 // The body is checked first because the lines below write request.Id into it.
                 if (request == null)
                {
                    throw new ArgumentException("RequestNeedsSomeArguments");
                }

                Validator.NotEmpty(id, "Id");
                request.Id = Validator.Parse<int>(id, "Id");

                if (string.IsNullOrEmpty(request.Effort))
                {
                    throw new ArgumentException("EffortIsRequired");
                }

                // TimeType must be positive: 0 or -1 are both reported as TypeIsRequired, while 1
                // passes.
                if (request.TimeType <= 0)
                {
                    throw new ArgumentException("TypeIsRequired");
                }

                // Send is reached only when every check above has passed; a failed check jumps
                // straight to the catch and leaves response null.
                response = Send(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureAddEffort", "TaskREST", "AddEffort");
            }

            return response;
        }

        /// <summary>
        /// Creates a task from a body that carries its console type as a string, which is parsed
        /// into _ConsoleType. The User console is refused. ParentId, StartDate, EndDate and
        /// Duration only need to be present; their values and the order of the two dates are not
        /// checked here.
        /// </summary>
        public AddCommand.Response AddTask(AddCommand.Request request)
        {
            AddCommand.Response response = null;
            try
            {
                // The null check must come before any member access on request, since the next
                // lines read ConsoleType from it.
                Validator.NotNull(request, "Request");
                Validator.NotEmpty(request.ConsoleType, "ConsoleType");
                request._ConsoleType = Validator.ParseEnum<RenlazaConsoleType>(request.ConsoleType, "ConsoleType");
                Validator.EnumDefined(request._ConsoleType, "ConsoleType");

                if (request._ConsoleType == RenlazaConsoleType.User)
                {
                    throw new ArgumentException("InvalidConsole");
                }

                // The four required fields are checked one at a time, so a body missing several of
                // them reports only the first missing one, in this order.
                if (request.ParentId == null)
                {
                    throw new ArgumentException("ParentIdIsRequired");
                }

                if (request.StartDate == null)
                {
                    throw new ArgumentException("InitialDateIsRequired");
                }

                if (request.EndDate == null)
                {
                    throw new ArgumentException("FinalDateIsRequired");
                }

                if (request.Duration == null)
                {
                    throw new ArgumentException("DurationIsRequired");
                }

                response = Send(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureAddTask", "TaskREST", "AddTask");
            }

            return response;
        }

        /// <summary>
        /// Delete task
        /// </summary>
        /// <param name="id">Task id.</param>
        /// <param name="consoleType">User type.</param>
        /// <returns>Result data.</returns>
        public DeleteCommand.Response DeleteTask(string id, string consoleType)
        {
            // Builds the delete request from route strings alone; no body is read.
            DeleteCommand.Response response = null;
            try
            {
                Validator.NotEmpty(id, "Id");

                var request = new DeleteCommand.Request
                {
                    Id = Validator.Parse<int>(id, "id")
                };

                // A parsed id of zero or below, such as "0" or "-3", is rejected here with
                // InvalidTaskId.
                if (request.Id <= 0)
                {
                    throw new ArgumentException("InvalidTaskId");
                }

                // The console type is parsed and checked but never copied into the request; its
                // only effect is to refuse the User console before the delete is sent.
                Validator.NotEmpty(consoleType, "ConsoleType");

                var consoleEnum = Validator.ParseEnum<RenlazaConsoleType>(consoleType, "ConsoleType");
                Validator.EnumDefined(consoleEnum, "ConsoleType");

                if (consoleEnum == RenlazaConsoleType.User)
                {
                    throw new ArgumentException("InvalidConsole");
                }

                response = Send(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureDeleteTask", "TaskREST", "DeleteTask");
            }

            return response;
        }

        /// <summary>
        /// Gantts list.
        /// </summary>
        /// <param name="request"> Request data.</param>
        /// <param name="language"> User Language.</param>
        /// <returns>Response service</returns>       
        public GanttListCommand.Response GanttList(GanttListCommand.Request request, string language)
        {
            GanttListCommand.Response response = null;
            try
            {
                if (request == null)
                {
                    throw new ArgumentException("RequestNeedsSomeArguments");
                }

                // A missing language falls back to "ESP"; it is parsed into _Language only at the
                // end, after every other check.
                if (string.IsNullOrEmpty(language))
                {
                    language = "ESP";
                }

                // An empty Repository string defaults to RenlazaCMDB. Any other value must parse,
                // and the parsed value goes into _Repository while the string is left as sent.
                request._Repository = string.IsNullOrEmpty(request.Repository) ?
                    RepositoryType.RenlazaCMDB :
                    Validator.ParseEnum<RepositoryType>(request.Repository, "Repository");

                // Null filter text is replaced with an empty string so the handler always receives
                // a non-null value.
                if (string.IsNullOrEmpty(request.FilterText))
                {
                    request.FilterText = string.Empty;
                }

                // Projects and Types must both be non-null; Projects must also be non-empty, while
                // an empty Types list is allowed only for view -5 (see below).
                if (request.Projects == null)
                {
                    throw new ArgumentException("InvalidProjectsList");
                }

                if (request.Types == null)
                {
                    throw new ArgumentException("InvalidTypesList");
                }

                if (request.Projects.Count.Equals(0))
                {
                    throw new ArgumentException("ProjectsListNeedsSomeArguments");
                }

                // This condition is false only when ViewId is -5. For example, -6 fails the first
                // test but passes the second, so the block runs. View -5 is thus the only view
                // that may send an empty Types list and that skips the permission calls.
                if (request.ViewId >= 0 || !request.ViewId.Equals(-5))
                {
                    if (request.Types.Count.Equals(0))
                    {
                        throw new ArgumentException("TypesListNeedsSomeArguments");
                    }

                    // Views -6 and -2 additionally call Permission.For with their own key before
                    // the request is sent; other views make no extra permission call here.
                    if (request.ViewId == -6)
                    {
                        Permission.For("Task_Project");
                    }
                    else if (request.ViewId == -2)
                    {
                        Permission.For("Task_Group");
                    }
                }

                // OrderType has no default and must be non-empty.
                Validator.NotEmpty(request.OrderType, "OrderType");
                request._Language = Validator.ParseEnum<Language>(language, "Language");

                response = Send(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureGanttList", "TaskREST", "GanttList");
            }

            return response;
        }

        /// <summary>
        /// Returns Gantt tasks for one item, model and state. All three ids arrive as numbers in
        /// the body and must each be positive, so 0 or any negative value is rejected with its own
        /// message.
        /// </summary>
        public GanttTaskListByStateCommand.Response GanttListByState(GanttTaskListByStateCommand.Request request)
        {
            GanttTaskListByStateCommand.Response response = null;
            try
            {
                if (request == null)
                {
                    throw new ArgumentException("RequestNeedsSomeArguments");
                }

                if (request.ItemId <= 0)
                {
                    throw new ArgumentException("InvalidItemId");
                }

                if (request.ModelId <= 0)
                {
                    throw new ArgumentException("InvalidModelId");
                }

                if (request.StateId <= 0)
                {
                    throw new ArgumentException("InvalidStateId");
                }

                // Repository is a nullable enum here, not a string. Null defaults to RenlazaASMS,
                // unlike the CMDB default used by the list and search endpoints.
                if (request.Repository == null)
                {
                    request.Repository = RepositoryType.RenlazaASMS;
                }

                response = Send(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureGanttListByState", "TaskREST", "GanttListByState");
            }

            return response;
        }

        /// <summary>
        /// Gantts searchlist.
        /// </summary>
        /// <param name="request">User request.</param>
        /// <param name="language">Language.</param>
        /// <returns>Response data.</returns>       
        public GanttSearchListCommand.Response GanttSearchList(GanttSearchListCommand.Request request, string language)
        {
            GanttSearchListCommand.Response response = null;
            try
            {
                if (request == null)
                {
                    throw new ArgumentException("RequestNeedsSomeArguments");
                }

                // Criteria must hold at least one entry, whereas Types and Projects only need to
                // be non-null, so empty lists for those two pass.
                if (request.Criteria == null || request.Criteria.Count.Equals(0))
                {
                    throw new ArgumentException("CriteriaNeedsSomeArguments");
                }

                if (request.Types == null)
                {
                    throw new ArgumentException("TypesListNeedsSomeArguments");
                }

                if (request.Projects == null)
                {
                    throw new ArgumentException("ProjectsListNeedsSomeArguments");
                }

                if (string.IsNullOrEmpty(language))
                {
                    language = "ESP";
                }

                // Null Repository defaults to RenlazaCMDB.
                if (request.Repository == null)
                {
                    request.Repository = RepositoryType.RenlazaCMDB;
                }

                // Unlike GanttList, the parsed language goes into Language rather than _Language,
                // and no OrderType is required.
                request.Language = Validator.ParseEnum<Language>(language, "Language");

                response = Send(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureGanttSearchList", "ItemREST", "GanttSearchList");
            }

            return response;
        }

        /// <summary>
        /// Builds the request from two route strings: modelId is parsed as an int and itemType as a
        /// RenlazaType name. No emptiness or range checks come first, so rejecting bad input rests
        /// entirely on Validator.Parse and ParseEnum.
        /// </summary>
        public GanttStateListCommand.Response GanttStateList(string modelId, string itemType)
        {
            GanttStateListCommand.Response response = null;
            try
            {
                var request = new GanttStateListCommand.Request
                {
                    ModelId = Validator.Parse<int>(modelId, "ModelId"),
                    ItemType = Validator.ParseEnum<RenlazaType>(itemType, "ItemType")
                };

                response = this.Send(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureGanttStateList", "TaskREST", "GanttStateList");
            }

            return response;
        }

        /// <summary>
        /// Both ModelId and TemplateId must be positive; a body with ModelId 5 and TemplateId 0
        /// fails with InvalidTemplateId.
        /// </summary>
        public GanttTaskDependencyCommand.Response GanttTaskDependency(GanttTaskDependencyCommand.Request request)
        {
            GanttTaskDependencyCommand.Response response = null;
            try
            {
                if (request == null)
                {
                    throw new ArgumentException("RequestNeedsSomeArguments");
                }

                if (request.ModelId <= 0)
                {
                    throw new ArgumentException("InvalidModelId");
                }

                if (request.TemplateId <= 0)
                {
                    throw new ArgumentException("InvalidTemplateId");
                }

                response = Send(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureGanttTaskDependency", "TaskREST", "GanttTaskDependency");
            }

            return response;
        }

        /// <summary>
        /// Takes only a language, defaulting to "ESP", and sends a request whose sole field is the
        /// parsed language.
        /// </summary>
        public GetInterfacesTaskCommand.Response GetInterfaceField(string language)
        {
            GetInterfacesTaskCommand.Response response = null;
            try
            {
                if (string.IsNullOrEmpty(language))
                {
                    language = "ESP";
                }

                var request = new GetInterfacesTaskCommand.Request
                {
                    _Language = Validator.ParseEnum<Language>(language, "Language")
                };
                response = Send(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureGetInterfaceField", "TaskREST", "GetInterfaceFieldTask");
            }

            return response;
        }

        /// <summary>
        /// Gets task.
        /// </summary>
        /// <param name="id">Task id.</param>
        /// <param name="language">User language.</param>
        /// <returns>Result data.</returns>
        public GetCommand.Response GetObject(string id, string language)
        {
            // The response starts as an empty object rather than null. If HandleException returns
            // without throwing, the caller therefore receives an empty response, not null.
            var response = new GetCommand.Response();
            try
            {
                if (string.IsNullOrEmpty(language))
                {
                    language = "ESP";
                }

                var request = new GetCommand.Request();
                request.Id = Validator.Parse<int>(id, "Id");
                request.Language = Validator.ParseEnum<Language>(language, "Language");
                // This is the only language-taking method here that also calls EnumDefined on the
                // parsed language.
                Validator.EnumDefined(request.Language, "Language");

                response = Send(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureGetObject", "TaskREST", "GetObject");
            }

            return response;
        }

        /// <summary>
        /// Lists items limited to tasks: whatever Types the caller sends is replaced by a single
        /// RenlazaType.Task entry before validation and sending.
        /// </summary>
        public GetItemsCommand.Response GetTasks(GetItemsCommand.Request request)
        {
            GetItemsCommand.Response response = null;
            try
            {
                // An empty Repository string defaults to RenlazaCMDB; otherwise it must parse.
                request._Repository = string.IsNullOrEmpty(request.Repository) ?
                    RepositoryType.RenlazaCMDB :
                    Validator.ParseEnum<RepositoryType>(request.Repository, "Repository");

                if (string.IsNullOrEmpty(request.FilterText))
                {
                    request.FilterText = string.Empty;
                }

                if (request.Projects == null)
                {
                    throw new ArgumentException("InvalidProjectsList");
                }

                request.Types = new List<GetItemsCommand.Type>
                                {
                                    new GetItemsCommand.Type { ItemType = RenlazaType.Task }
                                };

                if (request.Projects.Count.Equals(0))
                {
                    throw new ArgumentException("ProjectsListNeedsSomeArguments");
                }

                if (request.ViewId >= 0 || !request.ViewId.Equals(-5))
                {
                    if (request.Types.Count.Equals(0))
                    {
                        throw new ArgumentException("TypesListNeedsSomeArguments");
                    }
                }

                Validator.NotEmpty(request.OrderType, "OrderType");

                // Validator.Validate runs on the fully normalized request, after repository,
                // filter text and types have been set, so it sees the values that Send will
                // receive.
                Validator.Validate(request);

                response = Send(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureGetTasks", "TaskREST", "GetTasks");
            }

            return response;
        }

        /// <summary>
        /// Search text in column.
        /// </summary>
        /// <param name="request">Request data.</param>
        /// <param name="language">User language.</param>
        /// <returns>Result data.</returns>
        public SearchInColumnCommand.Response SearchInColumn(SearchInColumnCommand.Request request, string language)
        {
            SearchInColumnCommand.Response response = null;
            try
            {
                if (request == null)
                {
                    throw new ArgumentException("RequestNeedsSomeArguments");
                }

                if (request.Criteria == null || request.Criteria.Count.Equals(0))
                {
                    throw new ArgumentException("CriteriaNeedsSomeArguments");
                }

                if (string.IsNullOrEmpty(language))
                {
                    language = "ESP";
                }

                // Null Repository defaults to RenlazaCMDB.
                if (request.Repository == null)
                {
                    request.Repository = RepositoryType.RenlazaCMDB;
                }

                request.Language = Validator.ParseEnum<Language>(language, "Language");
                // Types is overwritten with a single Task entry, so the search covers only tasks
                // whatever the caller sent.
                request.Types = new List<SearchInColumnCommand.Type>
                                {
                                    new SearchInColumnCommand.Type { ItemType = RenlazaType.Task }
                                };

                response = Send(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureSearchInColumn", "TaskREST", "SearchInColumn");
            }

            return response;
        }

        /// <summary>
        /// Update task.
        /// </summary>
        /// <param name="id">Task id.</param>
        /// <param name="request">Request data.</param>
        /// <returns>Result data.</returns>       
        public UpdateCommand.Response UpdateTask(string id, UpdateCommand.Request request)
        {
            // A Validate instance is created per call; it is used below to check the additional
            // fields against the model and state.
            var validate = new Validate();
            UpdateCommand.Response response = null;
            try
            {
                Validator.NotEmpty(id, "Id");
                request.Id = Validator.Parse<int>(id, "Id");
                Validator.NotNull(request, "Request");
                Validator.NotEmpty(request.ItemType, "ItemType");
                // Type is forced to Task. The ItemType string is only checked for being non-empty
                // and does not decide the type.
                request.Type = RenlazaType.Task;
                Validator.NotEmpty(request.ConsoleType, "ConsoleType");
                request._ConsoleType = Validator.ParseEnum<RenlazaConsoleType>(request.ConsoleType, "ConsoleType");
                Validator.EnumDefined(request._ConsoleType, "ConsoleType");

                if (request._ConsoleType == RenlazaConsoleType.User)
                {
                    throw new ArgumentException("InvalidConsole");
                }

                // A null additional-field list becomes an empty one, so AdditionalFieldsWithModel
                // below always receives a non-null list even when the body sent none.
                if (request.ListAdditionalField == null)
                {
                    request.ListAdditionalField = new List<Application.Services.Entities.FieldData>();
                }

                // ItemVersion, ModelId and StateId must all be present; ModelId and StateId feed
                // the additional-field check below.
                if (request.ItemVersion == null)
                {
                    throw new ArgumentException("ItemVersionIsRequired");
                }

                if (request.ModelId == null)
                {
                    throw new ArgumentException("ModelIdIsRequired");
                }

                if (request.StateId == null)
                {
                    throw new ArgumentException("StateIdIsRequired");
                }

                // Runs only after every required field is confirmed. It receives the parsed
                // console type, the forced Task type and the id from the route, with
                // RelatedType.None for the relation.
                validate.AdditionalFieldsWithModel(request.ListAdditionalField, request.StateId, request.ModelId, request._ConsoleType, request.Type, request.Id, RelatedType.None);

                response = Send(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureUpdateTask", "TaskREST", "UpdateTask");
            }

            return response;
        }
    }
}

/*
 * Exposes event operations over REST. Each method checks the raw route or body input, turns
 * strings into typed values, and then dispatches one command through Send, returning that
 * command's response. Any exception goes to HandleException with a failure key and the class and
 * method names. When PermissionValidator reports integration info, AddEvent, UpdateEvent and
 * GetAdditionalFields replace the caller's project with the integration's. They also fetch a state
 * through an extra Send before they validate. AddEvent and UpdateEvent then check the additional
 * fields against the project, state and console type before sending the main command.
 */
namespace Renlaza.Rest.API.Services
{
    using System;
    using System.Collections.Generic;
    using GetAdditionalsFieldsCommand = Renlaza.Application.Services.AdditionalFields.GetAdditionalsFieldsCommand;
    using Renlaza.Application.Services.Entities;
    using AddCommand = Renlaza.Application.Services.Event.AddCommand;
    using AddRelationCommand = Renlaza.Application.Services.Event.AddRelationCommand;
    using DeleteCommand = Renlaza.Application.Services.Event.DeleteCommand;
    using GetEventsCommand = Renlaza.Application.Services.Event.GetEventsCommand;
    using GetObjectCommad = Renlaza.Application.Services.Event.GetObjectCommad;
    using GetTypesCommand = Renlaza.Application.Services.Event.GetTypesCommand;
    using OpenEventCommand = Renlaza.Application.Services.Event.OpenEventCommand;
    using UpdateCommand = Renlaza.Application.Services.Event.UpdateCommand;
    using GetCommand = Renlaza.Application.Services.Note.GetCommand;
    using GetStatusCommand = Renlaza.Application.Services.Project.GetStatusCommand;
    using static Renlaza.Application.Services.Utils.Generic;
    using Renlaza.ASDK.Entities;
    using Renlaza.ASMS.Entities;
    using Renlaza.Common.Entities;
    using Renlaza.Common.Util;
    using Renlaza.Rest.API.Infraestructure;
    using Renlaza.Rest.API.Services.Util;

    /// <summary>
    /// Event service
    /// </summary>
    public class EventREST : AuthenticatedWebServiceBase, IEventREST
    {
        /// <summary>
        /// Add event
        /// </summary>
        /// <param name="request">Request</param>
        /// <returns>Response</returns>
        public AddCommand.Response AddEvent(AddCommand.Request request)
        {
            // The response starts as an empty object rather than null, so if HandleException
            // returns, the caller gets this empty response.
            Validate validate = new Validate();
            AddCommand.Response response = new AddCommand.Response();

            try
            {
                // These checks run before the integration override, so ProjectId is required even
                // for integration callers whose project will be replaced below.
                if (request == null)
                {
                    throw new ArgumentException("RequestNeedsSomeArguments");
                }

                if (string.IsNullOrEmpty(request.Identifier))
                {
                    throw new ArgumentException("IdentifierIsRequired");
                }

                // A missing list becomes an empty one so that AdditionalFieldsWithProject always
                // receives a list to check.
                if (request.ListAdditionalField == null)
                {
                    request.ListAdditionalField = new List<FieldData>();
                }

                if (string.IsNullOrEmpty(request.ConsoleType))
                {
                    throw new ArgumentException("ConsoleTypeIsRequired");
                }

                if (!request.ProjectId.HasValue)
                {
                    throw new ArgumentException("ProjectIdIsRequired");
                }

                if (!request.Type.HasValue)
                {
                    throw new ArgumentException("TypeIsRequired");
                }

                // With integration info present, the project and responsible come from it and the
                // state becomes the first status found for events in that project. If no status is
                // found, the caller's StateId is kept.
                var ownershipInfo = Application.Services.Utils.PermissionValidator.GetIntegrationInfo();
                if (ownershipInfo != null)
                {
                    request.ProjectId = ownershipInfo.ProjectId;
                    request.ResponsibleId = ownershipInfo.ResponsibleId;

                    var getStatusrequest = new GetStatusCommand.Request() { Id = request.ProjectId.Value, ItemType = RenlazaType.Event };
                    GetStatusCommand.Response getStatusresponse = null;
                    getStatusresponse = this.Send<GetStatusCommand.Response>(getStatusrequest);
                    // Only the first returned status is used. For example, if Data holds states 7
                    // and 9, StateId becomes 7.
                    if (getStatusresponse.Count > 0)
                    {
                        request.StateId = getStatusresponse.Data[0].Id;
                    }

                    // A Guid is required only on the integration path; other callers may leave it
                    // empty.
                    if (string.IsNullOrEmpty(request.Guid))
                    {
                        throw new ArgumentException("GuIdIsRequiredForIntegration");
                    }
                }

                // State is checked after the override, so an integration caller may omit StateId
                // when the status lookup found one.
                if (!request.StateId.HasValue)
                {
                    throw new ArgumentException("StateIdIsRequired");
                }

                // The parsed console type goes only to the field check; the request keeps its
                // original string.
                var consoleType = Validator.ParseEnum<RenlazaConsoleType>(request.ConsoleType, "ConsoleType");
                // Checks the additional fields against the resolved state and project for the
                // Event item type. It runs before Send, so an invalid field stops the add.
                validate.AdditionalFieldsWithProject(request.ListAdditionalField, request.StateId, request.ProjectId.Value, consoleType, RenlazaType.Event, null);
                // Sent only when every check above has passed.
                response = this.Send<AddCommand.Response>(request);
            }
            catch (Exception exception)
            {
                // The response stays as the empty object created at the start unless Send had
                // already returned.
                HandleException(exception, "FailureAddEvent", "EventREST", "AddEvent");
            }

            return response;
        }

        /// <summary>
        /// Add relation between event and another object
        /// </summary>
        /// <param name="id">Event identifier</param>
        /// <param name="request">Request</param>
        /// <returns>Response</returns>
        public AddRelationCommand.Response AddRelation(string id, AddRelationCommand.Request request)
        {
            // Starts as null, so a failure that HandleException does not rethrow yields a null
            // result.
            AddRelationCommand.Response response = null;
            try
            {
                // The route id must be present, and it is parsed only after the body is known to
                // exist.
                Validator.NotEmpty(id, "id");

                if (request != null)
                {
                    // The route id overwrites any Id sent in the body, so the relation always
                    // starts from the event in the URL.
                    request.Id = Validator.Parse<int>(id, "id");
                }
                else
                {
                    throw new ArgumentException("RequestNeedsSomeArguments");
                }

                if (string.IsNullOrEmpty(request.RelatedItemType))
                {
                    throw new ArgumentException("InvalidRelatedItemType");
                }

                // The string type is kept, and its parsed enum is stored in _RelatedItemType for
                // the switch below and for the command.
                request._RelatedItemType = Validator.Parse<RenlazaType>(request.RelatedItemType, "relatedItemType");
                Validator.EnumDefined<RenlazaType>(request._RelatedItemType, "relatedItemType");

                // Zero and negative ids are rejected. For example, RelatedItemId 0 throws
                // InvalidRelatedItemId.
                if (request.RelatedItemId <= 0)
                {
                    throw new ArgumentException("InvalidRelatedItemId");
                }

                // The relation type id follows the same rule and must be 1 or more.
                if (request.RelationTypeId <= 0)
                {
                    throw new ArgumentException("InvalidRelationTypeId");
                }

                // Six item types pass unchanged. An event-to-event relation must also state
                // IsReverse, and any other parsed type is rejected with the same message as a
                // missing type.
                switch (request._RelatedItemType)
                {
                    case RenlazaType.Incident:
                    case RenlazaType.Problem:
                    case RenlazaType.Request:
                    case RenlazaType.Task:
                    case RenlazaType.Change:
                    case RenlazaType.Project:
                        break;
                    case RenlazaType.Event:
                        if (!request.IsReverse.HasValue)
                        {
                            throw new ArgumentException("IsReverseIsRequired");
                        }

                        break;
                    default:
                        throw new ArgumentException("InvalidRelatedItemType");
                }

                // Reached only after the id, type and both positive ids have been accepted.
                response = this.Send<AddRelationCommand.Response>(request);
            }
            catch (Exception exception)
            {
                HandleException(exception, "FailureAddRelation", "EventREST", "AddRelation");
            }

            return response;
        }

        /// <summary>
        /// Delete an event specified by id
        /// </summary>
        /// <param name="id">Event identifier </param>
        /// <returns>Response with delete event info</returns>
        public DeleteCommand.Response DeleteEvent(string id)
        {
            DeleteCommand.Response response = null;
            // The request is created before the try, so only the id parsing and the Send can fail
            // inside it.
            DeleteCommand.Request request = new DeleteCommand.Request();
            try
            {
                // This is a null check; an empty string moves on to Parse<int>, which decides
                // whether it is valid.
                Validator.NotNull(id, "id");
                request.Id = Validator.Parse<int>(id, "id");
                response = this.Send<DeleteCommand.Response>(request);
            }
            catch (Exception exception)
            {
                HandleException(exception, "FailureDeleteEvent", "EventREST", "DeleteEvent");
            }

            return response;
        }

        /// <summary>
        /// Get the additional fields by state
        /// </summary>
        /// <param name="request">Request</param>
        /// <returns>Response with list of additional fields</returns>
        public GetAdditionalsFieldsCommand.Response GetAdditionalFields(GetAdditionalsFieldsCommand.Request request)
        {
            GetAdditionalsFieldsCommand.Response response = null;
            try
            {
                // A null body skips straight to the else branch and fails with
                // RequestNeedsSomeArguments.
                if (request != null)
                {
                    // Integration callers get their project and the first event status of that
                    // project. Unlike AddEvent, the responsible is not set here.
                    var ownershipInfo = Application.Services.Utils.PermissionValidator.GetIntegrationInfo();
                    if (ownershipInfo != null)
                    {
                        request.ProjectId = ownershipInfo.ProjectId;
                        var getStatusrequest = new GetStatusCommand.Request() { Id = request.ProjectId.Value, ItemType = RenlazaType.Event };
                        GetStatusCommand.Response getStatusresponse = null;
                        getStatusresponse = this.Send<GetStatusCommand.Response>(getStatusrequest);
                        // As in AddEvent, the caller's StateId stays when the project returns no
                        // statuses.
                        if (getStatusresponse.Count > 0)
                        {
                            request.StateId = getStatusresponse.Data[0].Id;
                        }
                    }

                    // Because of the final OR, any StateId of zero or less fails whatever Id
                    // holds. For example, Id 5 with StateId 0 throws InvalidStateId, and so does
                    // Id null with StateId -1.
                    if (!request.Id.HasValue && (request.StateId <= 0) || request.StateId <= 0)
                    {
                        throw new ArgumentException("InvalidStateId");
                    }

                    if (string.IsNullOrEmpty(request.ConsoleType))
                    {
                        throw new ArgumentException("ConsoleTypeIsRequired");
                    }

                    // The console type is parsed and then checked with EnumDefined before the item
                    // type is fixed to Event, so callers cannot ask for another item type here.
                    request._ConsoleType = Validator.ParseEnum<RenlazaConsoleType>(request.ConsoleType, "ConsoleType");
                    Validator.EnumDefined<RenlazaConsoleType>(request._ConsoleType, "ConsoleType");
                    request._ItemType = RenlazaType.Event;

                    // Checks the whole request once all derived fields are filled, so that check
                    // sees the final state, project and types.
                    Validator.Validate(request);
                    response = this.Send<GetAdditionalsFieldsCommand.Response>(request);
                }
                else
                {
                    throw new ArgumentException("RequestNeedsSomeArguments");
                }
            }
            catch (Exception exception)
            {
                HandleException(exception, "FailureGetAdditionalFields", "EventREST", "GetAdditionalFields");
            }

            return response;
        }

        /// <summary>
        /// Return notes about an event
        /// </summary>
        /// <param name="id">Event identifier</param>
        /// <param name="isClosed">True to return closed notes</param>
        /// <param name="consoleType">Console type</param>
        /// <returns>Response with Notes</returns>
        public GetCommand.Response GetHistory(string id, string isClosed, string consoleType)
        {
            GetCommand.Response response = null;
            try
            {
                // Both id and console type are required, while isClosed is optional.
                Validator.NotEmpty(id, "id");
                if (string.IsNullOrEmpty(consoleType))
                {
                    throw new ArgumentException("ConsoleTypeIsRequired");
                }

                GetCommand.Request request = new GetCommand.Request();
                // An empty isClosed defaults to false before parsing. For example, passing null
                // gives Closed = false.
                if (string.IsNullOrEmpty(isClosed))
                {
                    isClosed = "false";
                }

                // Parsing happens in order: id, then isClosed, then console type. The first bad
                // value raises the exception.
                request.ItemId = Validator.Parse<int>(id, "id");
                request.Closed = Validator.Parse<bool>(isClosed, "isClosed");
                // The note language is always ESP, whatever the caller sends.
                request.Language = "ESP";
                // Notes are requested for the Event item type only.
                request._ItemType = ASMS.Entities.RenlazaType.Event;
                request._ConsoleType = Validator.ParseEnum<RenlazaConsoleType>(consoleType, "ConsoleType");
                Validator.EnumDefined<RenlazaConsoleType>(request._ConsoleType, "ConsoleType");
                response = this.Send<GetCommand.Response>(request);
            }
            catch (Exception exception)
            {
                HandleException(exception, "FailureGetHistory", "EventREST", "GetHistory");
            }

            return response;
        }

        /// <summary>
        /// Gets the list of events associated with the project
        /// </summary>
        /// <param name="request">Request</param>
        /// <returns>Response with a list of events</returns>
        public GetEventsCommand.Response GetList(GetEventsCommand.Request request)
        {
            GetEventsCommand.Response response = null;
            try
            {
                // The body and ProjectId are required, and the other filters get defaults or are
                // left unset.
                if (request == null)
                {
                    throw new ArgumentException("RequestNeedsSomeArguments");
                }

                if (!request.ProjectId.HasValue)
                {
                    throw new ArgumentException("ProjectIdIsRequired");
                }

                // Type is optional; when it is empty, ItemType is left as sent and no event type
                // is parsed.
                if (!string.IsNullOrEmpty(request.Type))
                {
                    request.ItemType = Validator.ParseEnum<EventType>(request.Type, "type");
                }

                // An empty repository defaults to Opened, so an unfiltered call lists that
                // repository.
                if (string.IsNullOrEmpty(request.Repository))
                {
                    request.Repository = "Opened";
                }

                // The string is parsed into _Repository and then checked with EnumDefined before
                // the query is sent.
                request._Repository = Validator.ParseEnum<RepositoryType>(request.Repository, "repository");
                Validator.EnumDefined<RepositoryType>(request._Repository, "repository");

                response = this.Send<GetEventsCommand.Response>(request);
            }
            catch (Exception exception)
            {
                HandleException(exception, "FailureGetEvents", "EventREST", "GetList");
            }

            return response;
        }

        /// <summary>
        /// Get an Event by Id
        /// </summary>
        /// <param name="id">Event Id</param>
        /// <param name="language">Language</param>
        /// <returns>Response with event info</returns>
        public GetObjectCommad.Response GetObject(string id, string language)
        {
            GetObjectCommad.Response response = null;
            GetObjectCommad.Request request = new GetObjectCommad.Request();
            try
            {
                // Only null is rejected here; Parse<int> handles empty or non-numeric ids.
                Validator.NotNull(id, "id");
                request.Id = Validator.Parse<int>(id, "id");
                // An empty language defaults to ESP before parsing into _Language.
                if (string.IsNullOrEmpty(language))
                {
                    language = "ESP";
                }

                request._Language = Validator.ParseEnum<Language>(language, "language");

                // The request carries the parsed id and language.
                response = this.Send<GetObjectCommad.Response>(request);
            }
            catch (Exception exception)
            {
                HandleException(exception, "FailureGetObject", "EventREST", "GetObject");
            }

            return response;
        }

        /// <summary>
        /// Get the event types
        /// </summary>
        /// <returns>Response</returns>
        public GetTypesCommand.Response GetTypes()
        {
            GetTypesCommand.Response response = null;
            try
            {
                // Takes no input, so the only failures come from the Send itself.
                response = this.Send<GetTypesCommand.Response>(new GetTypesCommand.Request());
            }
            catch (Exception exception)
            {
                HandleException(exception, "FailureGetTypes", "EventREST", "GetTypes");
            }

            return response;
        }

        /// <summary>
        /// Open an event
        /// </summary>
        /// <param name="id">Event Id</param>
        /// <returns>Response</returns>
        public OpenEventCommand.Response OpenEvent(string id)
        {
            OpenEventCommand.Response response = null;
            // The request is built before the try, and only its Id is filled from the route.
            OpenEventCommand.Request request = new OpenEventCommand.Request();
            try
            {
                // The id must be non-null and parse as an int.
                Validator.NotNull(id, "id");
                request.Id = Validator.Parse<int>(id, "id");
                // The parsed id is the only value sent.
                response = this.Send<OpenEventCommand.Response>(request);
            }
            catch (Exception exception)
            {
                HandleException(exception, "FailureOpenEvent", "EventREST", "OpenEvent");
            }

            return response;
        }

        /// <summary>
        /// Update an event
        /// </summary>
        /// <param name="id">Event identifier</param>
        /// <param name="request">Request</param>
        /// <returns>Response</returns>
        public UpdateCommand.Response UpdateEvent(string id, UpdateCommand.Request request)
        {
            Validate validate = new Validate();
            UpdateCommand.Response response = new UpdateCommand.Response();
            try
            {
                // The body is checked before the route id, so a missing body wins over a missing
                // id.
                if (request == null)
                {
                    throw new ArgumentException("RequestNeedsSomeArguments");
                }

                Validator.NotEmpty(id, "id");
                // The route id overwrites any body Id and is used below to load the stored event.
                request.Id = Validator.Parse<int>(id, "id");

                // A missing list becomes an empty one for the additional-field check.
                if (request.ListAdditionalField == null)
                {
                    request.ListAdditionalField = new List<FieldData>();
                }

                // Integration callers get the integration's project. Unlike AddEvent, the state
                // comes from the stored event loaded by id. If that event has no state, the
                // caller's StateId is kept.
                var ownershipInfo = Application.Services.Utils.PermissionValidator.GetIntegrationInfo();
                if (ownershipInfo != null)
                {
                    request.ProjectId = ownershipInfo.ProjectId;
                    // This lookup sets only Id, so _Language stays at its default value.
                    GetObjectCommad.Request getobjectrequest = new GetObjectCommad.Request() { Id = request.Id };
                    GetObjectCommad.Response getobjectresponse = null;
                    getobjectresponse = this.Send<GetObjectCommad.Response>(getobjectrequest);
                    if (getobjectresponse.StateId.HasValue)
                    {
                        request.StateId = getobjectresponse.StateId;
                    }

                    // As in AddEvent, a Guid is required only on the integration path.
                    if (string.IsNullOrEmpty(request.Guid))
                    {
                        throw new ArgumentException("GuIdIsRequiredForIntegration");
                    }
                }

                // State and project are checked after the override, so integration callers may
                // leave both out.
                if (!request.StateId.HasValue)
                {
                    throw new ArgumentException("StateIdIsRequired");
                }

                if (!request.ProjectId.HasValue)
                {
                    throw new ArgumentException("ProjectIdIsRequired");
                }

                // ConsoleType goes straight to ParseEnum here, so an empty value fails inside the
                // parser.
                var consoleType = Validator.ParseEnum<RenlazaConsoleType>(request.ConsoleType, "ConsoleType");
                // The additional fields are checked against the resolved state and project before
                // the update is sent.
                validate.AdditionalFieldsWithProject(request.ListAdditionalField, request.StateId, request.ProjectId.Value, consoleType, RenlazaType.Event, null);
                response = this.Send<UpdateCommand.Response>(request);
            }
            catch (Exception exception)
            {
                // The response stays as the empty object from the start unless Send had returned.
                HandleException(exception, "FailureUpdateEvent", "EventREST", "UpdateEvent");
            }

            return response;
        }
    }
}

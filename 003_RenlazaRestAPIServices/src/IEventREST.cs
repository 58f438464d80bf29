using System.ServiceModel;
using System.ServiceModel.Web;
using Renlaza.Application.Services.AdditionalFields;
using Renlaza.Application.Services.Event;
using Renlaza.Application.Services.Note;

namespace Renlaza.Rest.API.Services
{
    /// <summary>
    /// Contract for the Events REST service.
    /// </summary>
    [ServiceContract]
    public interface IEventREST
    {
        /// <summary>
        /// Method for the add Event in a Event REST service.
        /// </summary>
        /// <param name="request">The add Event request</param>
        /// <returns>The response of the add Event</returns>
        [OperationContract]
        [WebInvoke(Method = "POST",
            UriTemplate ="")]
        Renlaza.Application.Services.Event.AddCommand.Response AddEvent(Renlaza.Application.Services.Event.AddCommand.Request request);

        /// <summary>
        /// Method for the add relations in a Event.
        /// </summary>
        /// <param name="id">The event identifier.</param>
        /// <param name="request">The RelationTypeId and relatedItemId</param>
        /// <returns>The response of the add relations in an event</returns>
        [OperationContract]
        [WebInvoke(Method = "POST",
            UriTemplate = "{id}/relation")]
        AddRelationCommand.Response AddRelation(string id, AddRelationCommand.Request request);

        /// <summary>
        /// Method to delete the Event.
        /// </summary>
        /// <param name="id">Identificator the Event</param>
        /// <returns>Response to de Delete an Event</returns>
        [OperationContract]
        [WebInvoke(Method = "DELETE",
            UriTemplate = "{id}")]
        DeleteCommand.Response DeleteEvent(string id);

        /// <summary>
        /// Method for obtaining additional fields of a Event
        /// </summary>
        /// <param name="request">The event identifier.</param>
        /// <returns>Response with event aditionals fields</returns>
        [OperationContract]
        [WebInvoke(Method = "POST",
            UriTemplate = "additionalfields")]
        GetAdditionalsFieldsCommand.Response GetAdditionalFields(GetAdditionalsFieldsCommand.Request request);

        /// <summary>
        /// Method for obtaining the history of a Event
        /// </summary>
        /// <param name="id">The event identifier.</param>
        /// <param name="isClosed">if is close or not</param>
        /// <param name="consoleType">The console type.</param>
        /// <returns>Response with History Event</returns> 
        [OperationContract]
        [WebGet(UriTemplate = "{id}/history/list?isClosed={isClosed}&consoleType={consoleType}")]
        GetCommand.Response GetHistory(string id, string isClosed, string consoleType);

        /// <summary>
        /// Method for obtaining the list of Event
        /// </summary>
        /// <param name="request">Request with parameters</param>
        /// <returns>Response withe the list of Events</returns>
        [OperationContract]
        [WebInvoke(Method = "POST",
            UriTemplate = "list")]
        GetEventsCommand.Response GetList(GetEventsCommand.Request request);

        /// <summary>
        /// Method for obtaining a event.
        /// </summary>
        /// <param name="id">The Event id</param>
        /// <param name="language">The language</param>
        /// <returns>Response with the Event</returns>
        [OperationContract]
        [WebGet(UriTemplate = "{id}?language={language}")]
        GetObjectCommad.Response GetObject(string id, string language);

        /// <summary>
        /// Method for obtaining the list of Event types
        /// </summary>
        /// <returns>Response with the types list.</returns>
        [OperationContract]
        [WebGet(UriTemplate = "types/list")]
        GetTypesCommand.Response GetTypes();

        /// <summary>
        /// Method for the open a event in a Event REST service.
        /// </summary>
        /// <param name="id">The event identifier.</param>
        /// <returns>The response of the open the event</returns>
        [OperationContract]
        [WebInvoke(Method = "PUT",
            UriTemplate = "{id}/open")]
        OpenEventCommand.Response OpenEvent(string id);

        /// <summary>
        /// Method for the modify an Event in a Event REST service.
        /// </summary>
        /// <param name="id">The event identifier.</param>
        /// <param name="request">The event request</param>
        /// <returns>The response of the modify an event</returns>
        [OperationContract]
        [WebInvoke(Method = "PUT",
            UriTemplate = "{id}")]
        UpdateCommand.Response UpdateEvent(string id, UpdateCommand.Request request);
    }
}

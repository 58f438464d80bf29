using System.ServiceModel;
using System.ServiceModel.Web;
using Renlaza.Application.Services.Alert;
using Renlaza.Application.Services.Note;

namespace Renlaza.Rest.API.Services
{
    /// <summary>
    /// Contract for the Alerts REST service.
    /// </summary>
    [ServiceContract]
    public interface IAlertREST
    {
        /// <summary>
        /// Method for the add notes in a Alert REST service.
        /// </summary>
        /// <param name="id">The alert identifier.</param>
        /// <param name="request">The add notes request dto</param>
        /// <returns>The response of the add note in alert</returns>
        [OperationContract]
        [WebInvoke(Method = "POST",
            UriTemplate = "{id}/note")]
        AddCommand.Response AddNote(string id, AddCommand.Request request);

        /// <summary>
        /// Method to delete the alert.
        /// </summary>
        /// <param name="id">Identificator the alert</param>
        /// <returns>Verification of the delete</returns>
        [OperationContract]
        [WebInvoke(Method = "DELETE",
            UriTemplate = "{id}")]
        DeleteCommand.Response DeleteAlert(string id);

        /// <summary>
        /// Method for obtaining the histories of an alert.
        /// </summary>
        /// <param name="id">The alert identifier.</param>
        /// <param name="language">The language.</param>
        /// <returns>The response of the histories alert</returns>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/history/list?language={language}")]
        GetCommand.Response GetHistory(string id, string language);

        /// <summary>
        /// Method for obtaining the list of alerts.
        /// </summary>
        /// <param name="request">The request list of alerts.</param>
        /// <returns>The response of the list alert</returns>
        [OperationContract]
        [WebInvoke(Method = "POST",
            UriTemplate = "list")]
        GetAlertsCommand.Response GetList(GetAlertsCommand.Request request);

        /// <summary>
        /// Method for obtaining an alert.
        /// </summary>
        /// <param name="id">The alert identifier.</param>
        /// <returns>The response of the object alert</returns>
        [OperationContract]
        [WebGet(UriTemplate = "{id}")]
        GetObjectCommand.Response GetObject(string id);

        /// <summary>
        /// Method for obtaining the list of severities
        /// </summary>
        /// <returns>Response with the severitites list</returns>
        [OperationContract]
        [WebGet(UriTemplate = "severity?language={language}")]
        GetAlertSeverityCommand.Response GetSeverity(string language);

        /// <summary>
        /// Method for obtaining the list of states
        /// </summary>
        /// <returns>Response with the states list</returns>
        [OperationContract]
        [WebGet(UriTemplate = "state/list?language={language}")]
        GetAlertStatusCommand.Response GetStates(string language);

        /// <summary>
        /// Method for obtaining the list of alert's types
        /// </summary>
        /// <returns>Response with the types list</returns>
        [OperationContract]
        [WebGet(UriTemplate = "types")]
        GetAlertTypesCommand.Response GetTypes();

        /// <summary>
        /// Method for the modify an alert in a Alert REST service.
        /// </summary>
        /// <param name="id">The alert identifier.</param>
        /// <param name="request">The alert request</param>
        /// <returns>The response of the modify an alert</returns>
        [OperationContract]
        [WebInvoke(Method = "PUT",
            UriTemplate = "{id}")]
        UpdateCommand.Response UpdateAlert(string id, UpdateCommand.Request request);
    }
}

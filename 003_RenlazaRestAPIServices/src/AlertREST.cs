/*
 * Exposes REST endpoints for alerts: listing, reading, updating and deleting alerts, adding and
 * reading their notes, and fetching the severity, status and type catalogs. Each method builds or
 * completes a command request from route strings and the body, checks it with Validator, then
 * calls Send. Exceptions go to WebServiceBase.HandleException, leaving the result null if that
 * call returns. Note operations reuse the Note commands, with the item type fixed to
 * RenlazaType.Alert so the note is tied to an alert. The language-based catalog and history calls
 * fall back to "ESP" when no language is given.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.ServiceModel.Web;
using DeleteCommand = Renlaza.Application.Services.Alert.DeleteCommand;
using GetAlertSeverityCommand = Renlaza.Application.Services.Alert.GetAlertSeverityCommand;
using GetAlertStatusCommand = Renlaza.Application.Services.Alert.GetAlertStatusCommand;
using GetAlertTypesCommand = Renlaza.Application.Services.Alert.GetAlertTypesCommand;
using GetAlertsCommand = Renlaza.Application.Services.Alert.GetAlertsCommand;
using GetObjectCommand = Renlaza.Application.Services.Alert.GetObjectCommand;
using UpdateCommand = Renlaza.Application.Services.Alert.UpdateCommand;
using AddCommand = Renlaza.Application.Services.Note.AddCommand;
using GetCommand = Renlaza.Application.Services.Note.GetCommand;
using Renlaza.ASMS.Entities;
using Renlaza.Common.Entities;
using Renlaza.Common.Util;
using Renlaza.Rest.API.Infraestructure;

namespace Renlaza.Rest.API.Services
{
    /// <summary>
    /// Combines the authenticated service base with the IAlertREST contract. No fields are kept, so
    /// the methods share no state.
    /// </summary>
    public class AlertREST : AuthenticatedWebServiceBase, IAlertREST
    {

        /// <summary>
        /// The alert id comes from the route and the note text from the body. The checks run in
        /// this order: id present, body present, description present. Only then is the id parsed
        /// and the item fields filled in.
        /// </summary>
        public AddCommand.Response AddNote(string id, AddCommand.Request request)
        {
            AddCommand.Response add = null;
            
            try
            {
                Validator.NotEmpty(id, "Id");
                if (request == null)
                {
                    throw new ArgumentException("RequestNeedsSomeArguments");
                }
                // The description is checked by hand with its own key, DescriptionIsRequired,
                // before the generic Validate call.
                if (string.IsNullOrEmpty(request.Description))
                {
                    throw new ArgumentException("DescriptionIsRequired");
                }

                // ItemId and _ItemType are set on the server side, overwriting anything the client
                // sent, before Validate(request) sees the request.
                request.ItemId = Validator.Parse<int>(id, "Id");
                request._ItemType = RenlazaType.Alert;
                Validator.Validate(request);
                add = Send(request);

            }
            catch (Exception exception)
            {
                WebServiceBase.HandleException(exception, "FailureAddNote", "AlertREST", "AddNote");
            }
            return add;
        }

        /// <summary>
        /// Deletes by numeric id. An empty or non-integer id throws before any request is sent.
        /// </summary>
        public DeleteCommand.Response DeleteAlert(string id)
        {
            DeleteCommand.Response deleteAlert = null;

            try
            {
                Validator.NotEmpty(id, "Id");
                var request = new DeleteCommand.Request();
                request.Id = Validator.Parse<int>(id, "Id");
                deleteAlert = Send(request);
            }
            catch (Exception exception)
            {
                WebServiceBase.HandleException(exception, "FailureDeleteAlert", "AlertREST", "DeleteAlert");
            }
            return deleteAlert;
        } 

        /// <summary>
        /// Reads an alert's note history through the Note GetCommand. The console type is fixed to
        /// Management and the item type to Alert.
        /// </summary>
        public GetCommand.Response GetHistory(string id, string language)
        {
            GetCommand.Response history = null;

            try
            {
                Validator.NotEmpty(id, "Id");

                var request = new GetCommand.Request();

                // Null or empty language becomes "ESP". GetSeverity and GetStates follow the same
                // rule.
                if (String.IsNullOrEmpty(language))
                {
                    request.Language = "ESP";
                }
                else
                {
                    request.Language = language;
                }

                request.ItemId = Validator.Parse<int>(id, "Id");
                request._ConsoleType = RenlazaConsoleType.Management;
                request._ItemType = RenlazaType.Alert;

                history = Send(request);

            }
            catch (Exception exception)
            {
                WebServiceBase.HandleException(exception, "FailureGetHistory", "AlertREST", "GetHistory");
            }
            return history;            
        }

        /// <summary>
        /// Filters come in the body. Only the string enum filters are parsed here, while the other
        /// values pass through unchanged.
        /// </summary>
        public GetAlertsCommand.Response GetList(GetAlertsCommand.Request request)
        {
            GetAlertsCommand.Response list = null;

            try
            {
                // Must come first because the lines after it read request properties. After this
                // check, a CategoryId of zero or less is replaced by null.
                Validator.NotNull(request, "Request");

                //Validar informacion entrante
                if (request.CategoryId <= 0) request.CategoryId = null;
                // Severity and State are optional. When either is null or empty, its typed field
                // is not set, and an unparseable value throws.
                if (!string.IsNullOrEmpty(request.Severity))
                    request._Severity = Validator.ParseEnum<AlertSeverityCode>(request.Severity, "Severity");
                if (!string.IsNullOrEmpty(request.State))
                    request._State = Validator.ParseEnum<AlertStatusCode>(request.State, "State");

                list = Send(request);
            }
            catch (Exception exception)
            {
                WebServiceBase.HandleException(exception, "FailureGetAlerts", "AlertREST", "GetList");
            }
            return list;
        }

        /// <summary>
        /// Loads one alert by id. The id must be a non-empty integer string.
        /// </summary>
        public GetObjectCommand.Response GetObject(string id)
        {
            GetObjectCommand.Response get = null;

            try
            {
                Validator.NotEmpty(id, "Id");
                var request = new GetObjectCommand.Request();
                request.Id = Validator.Parse<int>(id, "Id");

                get = Send(request);
            }
            catch (Exception exception)
            {
                WebServiceBase.HandleException(exception, "FailureGetObject", "AlertREST", "GetObject");
            }
            return get;
        }

        /// <summary>
        /// Returns the severity catalog in the requested language, defaulting to "ESP".
        /// </summary>
        public GetAlertSeverityCommand.Response GetSeverity(string language)
        {
            GetAlertSeverityCommand.Response states = null;
            try
            {
                var request = new GetAlertSeverityCommand.Request();
                if (String.IsNullOrEmpty(language))
                {
                    request.Language = "ESP";
                }
                else
                {
                    request.Language = language;
                }

                states = Send(request);
            }
            catch (Exception exception)
            {
                WebServiceBase.HandleException(exception, "FailureGetServeritys", "AlertREST", "GetServeritys");
            }
            return states;
        }

        /// <summary>
        /// Returns the alert status catalog in the requested language, defaulting to "ESP".
        /// </summary>
        public GetAlertStatusCommand.Response GetStates(string language)
        {
            GetAlertStatusCommand.Response states = null;
            try
            {
                var request = new GetAlertStatusCommand.Request();
                if (String.IsNullOrEmpty(language))
                {
                    request.Language = "ESP";
                }
                else
                {
                    request.Language = language;
                }

                states = Send(request);
            }
            catch (Exception exception)
            {
                WebServiceBase.HandleException(exception, "FailureGetStates", "AlertREST", "GetStates");
            }
            return states;
        }

        /// <summary>
        /// Takes no input and sends an empty request, so the only failures come from Send itself.
        /// </summary>
        public GetAlertTypesCommand.Response GetTypes()
        {
            GetAlertTypesCommand.Response types = null;
            try
            {
                var request = new GetAlertTypesCommand.Request();
                types = Send(request);
            }
            catch (Exception exception)
            {
                WebServiceBase.HandleException(exception, "FailureGetTypes", "AlertREST", "GetTypes");
            }
            return types;
        }
        
        /// <summary>
        /// The body is checked first, then the id. The id is only checked for null, so an empty
        /// string is left to Parse&lt;int&gt;, which decides whether it fails.
        /// </summary>
        public UpdateCommand.Response UpdateAlert(string id, UpdateCommand.Request request)
        {
            UpdateCommand.Response put = null;

            try
            {
                if (request == null)
                {
                    throw new ArgumentException("RequestNeedsSomeArguments");
                }
                Validator.NotNull(id, "Id");
                request.Id = Validator.Parse<int>(id, "Id");
                // State is required. It is parsed to AlertStatusCode and checked with EnumDefined
                // before Send, so an update never goes out without a state value.
                Validator.NotEmpty(request.State, "State");
                request._State = Validator.ParseEnum<AlertStatusCode>(request.State, "State");
                Validator.EnumDefined<AlertStatusCode>(request._State, "State");

                put = Send(request);
            }
            catch (Exception exception)
            {
                WebServiceBase.HandleException(exception, "FailureUpdateAlert", "AlertREST", "UpdateAlert");
            }
            return put;
        }

    }
}

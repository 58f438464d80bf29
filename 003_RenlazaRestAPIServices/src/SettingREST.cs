using Renlaza.Application.Services.Setting;
using Renlaza.Common.Entities;
using Renlaza.Common.Util;
using Renlaza.Rest.API.Infraestructure;
using System;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.Web;

namespace Renlaza.Rest.API.Services
{
    /// <summary>
    /// Clase con metodos rest del servicio de configuración
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Required)]
    public class SettingREST : AuthenticatedWebServiceBase, ISettingREST
    {
        #region Methods

        /// <summary>
        /// Retorna la plantilla de Chat
        /// </summary>
        /// <param name="projectId">Identificador del proyecto</param>
        /// <returns>Chat</returns>
        public GetTemplateChatCommand.Response GetTemplateChat(string projectId)
        {
            // Null unless Send completes; failures return null after HandleException.
            GetTemplateChatCommand.Response wsResp = null;
            try
            {
                // No NotEmpty check, so an empty or non-numeric projectId is rejected only by
                // Parse.
                GetTemplateChatCommand.Request wsReq = new GetTemplateChatCommand.Request
                {
                    ProjectId = Validator.Parse<int>(projectId, "ProjectId")
                };
                wsResp = Send<GetTemplateChatCommand.Response>(wsReq);
            }
            catch (Exception ex)
            {
                HandleException(ex, "FailureGetTemplateChat", "SettingREST", "GetTemplateChat");
            }
            return wsResp;
        }

        /// <summary>
        /// Retorna la lista de configuraciones de acuerdo a un código de aplicación
        /// </summary>
        /// <param name="applicationCode">Código de la aplicación</param>
        /// <returns>GetListSettingResponse</returns>
        public GetListCommand.Response GetList(string applicationCode)
        {
            GetListCommand.Response wsResp = null;
            try
            {
                Validator.NotEmpty(applicationCode, "applicationCode");
                GetListCommand.Request wsReq = new GetListCommand.Request
                {
                    _AppicationCode = Validator.ParseEnum<ApplicationCode>(applicationCode, "applicationCode")
                };
                // ParseEnum can yield a value that names no ApplicationCode member, so it is
                // checked against the declared members before sending.
                Validator.EnumDefined<ApplicationCode>(wsReq._AppicationCode, "applicationCode");
                wsResp = Send<GetListCommand.Response>(wsReq);
            }
            catch (Exception ex)
            {
                HandleException(ex, "FailureGetList", "SettingREST", "GetList");
            }
            return wsResp;
        }

        /// <summary>
        /// Retorna el objeto de configuración para el request indicado
        /// </summary>
        /// <param name="request">Request de configuración</param>
        /// <returns>Detalle de configuración buscado</returns>
        public GetValueCommand.Response GetSettingValues(GetValueCommand.Request request)
        {
            GetValueCommand.Response wsResp = null;
            try
            {
                // Must come first: the Key and ApplicationCode checks below read properties of
                // request.
                Validator.NotNull(request, "request");
                // Validar parámetros de entrada
                Validator.NotEmpty(request.Key, "Key");
                Validator.NotEmpty(request.ApplicationCode, "ApplicationCode");
                // The string ApplicationCode from the body is parsed into the typed
                // _ApplicationCode field that goes to the handler, replacing any value the caller
                // set there.
                request._ApplicationCode = Validator.ParseEnum<ApplicationCode>(request.ApplicationCode, "ApplicationCode");
                // Validar Enum
                Validator.EnumDefined<ApplicationCode>(request._ApplicationCode, "ApplicationCode");
                // Enviar el Request y obtener el Response esperado
                wsResp = Send<GetValueCommand.Response>(request);
            }
            catch (Exception ex)
            {
                HandleException(ex, "FailureGetSettingValues", "SettingREST", "GetSettingValues");
            }
            return wsResp;
        }

        /// <summary>
        /// Retorna la url de service control
        /// </summary>
        /// <returns>Una respuesta con codigo de error, descripción de error y url de service control</returns>
        public GetValueCommand.Response GetAdminUrl()
        {
            GetValueCommand.Response wsResp = null;
            try
            {
                // Fixed lookup with no input: the AdminConsole setting under the key
                // "AdministratorURL", read as a string.
                wsResp = Send<GetValueCommand.Response>(new GetValueCommand.Request
                {
                    _ApplicationCode = ApplicationCode.AdminConsole,
                    Key = "AdministratorURL",
                    ValueType = "string",
                });
            }
            catch (Exception ex)
            {
                HandleException(ex, "FailureGetAdminUrl", "SettingREST", "GetAdminUrl");
            }
            return wsResp;
        }

        /// <summary>
        /// Retorna configuraciones relacionadas con la integración Renlaza ASMS
        /// </summary>
        /// <param name="key">Nombre de la configuración requerida</param>
        /// <param name="type">Tipo de dato de la respuesta. INT, BOOL, STRING</param>
        /// <returns>Respuesta de la solicitud GetValueCommand</returns>
        public GetValueCommand.Response GetAsmsSetting(string key, string type)
        {
            GetValueCommand.Response result = null;
            try
            {
                if (string.IsNullOrEmpty(key))
                    throw new ArgumentException("KeyIsRequired");

                if (string.IsNullOrEmpty(type))
                    throw new ArgumentException("TypeIsRequired");

                var request = new GetValueCommand.Request();
                // ToUpper uses the current culture, so the match against "INT" can depend on the
                // server culture.
                string typeToUpperCase = type.ToUpper();

                // The type is matched case-insensitively, but the caller's original casing is what
                // gets stored in ValueType; for example "int" passes as "INT" and is sent as
                // "int".
                switch (typeToUpperCase)
                {
                    case "INT":
                    case "STRING":
                    case "BOOL":
                        request.ValueType = type;
                        break;
                    default:
                        throw new ArgumentException("InvalidType");
                }

                // The application code is fixed to AdminConsole, so callers can only read settings
                // under that code.
                request._ApplicationCode = ApplicationCode.AdminConsole;
                request.Key = key;
                result = Send<GetValueCommand.Response>(request);
            }
            catch (Exception ex)
            {
                HandleException(ex, "FailureGetAsmsSetting", "SettingREST", "GetAsmsSetting");
            }
            return result;
        }
        #endregion Methods
    }
}

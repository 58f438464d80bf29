using Renlaza.Application.Services.State;
using static Renlaza.Application.Services.Utils.Generic;
using Renlaza.Common.Util;
using Renlaza.Rest.API.Infraestructure;
using System;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.Web;

namespace Renlaza.Rest.API.Services
{
    /// <summary>
    /// Servicio que contiene los métodos REST relacionados con estados
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Required)]
    public class StateREST : AuthenticatedWebServiceBase, IStateREST
    {

        #region IStatesREST Members

        /// <summary>
        /// Obtiener la lista de razones de estado inicial
        /// </summary>
        /// <param name="id">Identificador del proyecto</param>
        /// <param name="language">Lenguaje de la razón</param>
        /// <returns>Lista de razones de estado inicial(Los cuales redireccionan a otro estado)</returns>
        public GetInitialReasonsCommand.Response GetInitialReasons(string id, string language)
        {
            // Null unless Send completes; failures return null after HandleException.
            GetInitialReasonsCommand.Response wsResp = null;
            try
            {
                Validator.NotEmpty(id, "id");
                GetInitialReasonsCommand.Request wsReq = new GetInitialReasonsCommand.Request
                {
                    Id = Validator.Parse<int>(id, "id"),
                };
                // Language is optional; when it is omitted, Languaje keeps the request's default
                // and no enum check runs.
                if (!string.IsNullOrEmpty(language))
                {
                    wsReq.Languaje = Validator.ParseEnum<Language>(language, "language");
                    // ParseEnum can produce a value that names no Language member, so it is
                    // checked against the declared members.
                    Validator.EnumDefined<Language>(wsReq.Languaje, "language");
                }
                Validator.Validate(wsReq);
                wsResp = Send<GetInitialReasonsCommand.Response>(wsReq);
            }
            catch (Exception ex)
            {
                // The method name reported here is "GetReasons", not "GetInitialReasons".
                HandleException(ex, "FailureGetInitialReasons", "StateREST", "GetReasons");
            }
            return wsResp;
        }

        /// <summary>
        /// Retorna las razones de estado de un Work Item
        /// </summary>
        /// <param name="id">Identificador de la solicitud</param>
        /// <param name="originalStateId">Identificador del estado de la solicitud</param>
        /// <returns>Lista de razones de estado actual</returns>
        public GetReasonByStateCommand.Response GetReasonByState(string id, string originalStateId)
        {
            GetReasonByStateCommand.Response response = null;
            try
            {
                Validator.NotEmpty(id, "id");
                GetReasonByStateCommand.Request request = new GetReasonByStateCommand.Request();
                request.Id = Validator.Parse<int>(id, "id");
                // originalStateId is optional; when it is empty, OriginalStateId keeps the
                // request's default value.
                if (!string.IsNullOrEmpty(originalStateId))
                {
                    request.OriginalStateId = Validator.Parse<int>(originalStateId, "originalStateId");
                }
                response = Send<GetReasonByStateCommand.Response>(request);
            }
            catch (Exception ex)
            {
                // The failure key and method name used here say "Reasons" in the plural, unlike
                // the method.
                HandleException(ex, "FailureGetReasonsByState", "StateREST", "GetReasonsByState");
            }
            return response;
        }

        /// <summary>
        /// Valida si un estado de workItem tiene tareas activas
        /// </summary>
        /// <param name="id">Identificador del estado</param>
        /// <returns>Resultado de la Consulta</returns>
        public ValidateActiveTasksCommand.Response ValidateActiveTask(string id)
        {
            ValidateActiveTasksCommand.Response response = null;
            try
            {
                // No NotEmpty check, so an empty id is rejected only by Parse and is reported
                // under "id".
                ValidateActiveTasksCommand.Request request = new ValidateActiveTasksCommand.Request
                {
                    StateId = Validator.Parse<int>(id, "id")
                };
                response = Send<ValidateActiveTasksCommand.Response>(request);
            }
            catch (Exception ex)
            {
                HandleException(ex, "FailureValidateActiveTask", "StateREST", "ValidateActiveTask");
            }
            return response;
        }

        #endregion IStatesREST Members
    }
}

/*
 * Exposes model queries over REST: listing models by item type, profiles, states, risk, interface
 * fields and risk evaluation. Each method checks its string parameters, converts them with
 * Validator into a typed command request, and passes it to Send. Any exception in a method,
 * whether from validation or from Send, goes to HandleException with that method's error key, and
 * the method then returns null. The class holds no state of its own, so the methods can be called
 * in any order.
 */
using System;
using MediatR;
using Renlaza.ASMS.Entities;
using Renlaza.Application.Services.Interface;
using Renlaza.Application.Services.Model;
using static Renlaza.Application.Services.Utils.Generic;
using Renlaza.Common.Util;
using Renlaza.Rest.API.Infraestructure;

namespace Renlaza.Rest.API.Services
{
    /// <summary>
    /// Implementa el contrato IModelRest
    /// </summary>
    public class ModelREST : AuthenticatedWebServiceBase, IModelREST
    {

        /// <summary>
        /// <see cref="IModelREST.GetModels()"/>
        /// </summary>
        /// <param name="itemType">Filtro de busqueda de los Models por parametro</param>
        /// <returns><see cref="IModelREST.GetModels()"/></returns>
        public GetModelsByTypeCommand.Response GetModels(string itemType)
        {
            GetModelsByTypeCommand.Response result = null;
            try
            {
                // NotEmpty runs before ParseEnum so a missing item type gets its own check first.
                // Validate then checks the whole request object before it is sent.
                Validator.NotEmpty(itemType, "ItemType");  
                var itemTypeParse = Validator.ParseEnum<RenlazaType>(itemType, "ItemType");
                var requesst = new GetModelsByTypeCommand.Request
                {
                    ItemType = itemTypeParse
                };
                Validator.Validate(requesst);
                result = Send<GetModelsByTypeCommand.Response>(requesst);
            }                
            catch (Exception exception)
            {
                HandleException(exception, "FailureGetModels", "ModelREST", "GetModels");
            }

            return result;
        }

        /// <summary>
        /// <see cref="IModelREST.GetProfiles()"/>
        /// </summary>
        /// <param name="id">Identificador del Modelo</param>
        /// <param name="itemType">Tipo de Item</param>
        /// <returns><see cref="IModelREST.GetProfiles()"/></returns>
        public GetProfilesCommand.Response GetProfiles(string id, string itemType)
        {
            GetProfilesCommand.Response result = null;
            try
            {
                // No NotEmpty check is made here; an empty id or item type is left to the parse
                // calls to reject.
                var idParse = Validator.Parse<int>(id, "id");
                var itemTypeParse = Validator.ParseEnum<RenlazaType>(itemType, "type");

                var request = new GetProfilesCommand.Request { Id = idParse, Type = itemTypeParse };
                result = Send<GetProfilesCommand.Response>(request);
            }
            catch (Exception exception)
            {
                HandleException(exception, "FailureGetProfiles", "ModelREST", "GetProfiles");
            }

            return result;
        }

        /// <summary>
        /// <see cref="IModelREST.GetStatesByModel()"/>
        /// </summary>
        /// <param name="id">Id del Modelo</param>
        /// <param name="itemType">Tipo de Item</param>
        /// <param name="stateId">Id del Estado actual</param>
        /// <returns><see cref="IModelREST.GetStatesByModel()"/></returns>
        public GetStatesByModelCommand.Response GetStatesByModel(string id, string itemType, string stateId)
        {
            GetStatesByModelCommand.Response result = null;
            try
            {
                Validator.NotEmpty(id, "Id");
                Validator.NotEmpty(itemType, "ItemType");

                var request = new GetStatesByModelCommand.Request {
                    ItemType = Validator.Parse<RenlazaType>(itemType, "ItemType"),
                    Id = Validator.Parse<int>(id, "Id")
                };

                // stateId is optional; when it is empty or null, StateId keeps the request's
                // default.
                if (!string.IsNullOrEmpty(stateId))
                {
                    request.StateId = Validator.Parse<int>(stateId, "StateId");
                }

                result = Send<GetStatesByModelCommand.Response>(request);
            }
            catch (Exception exception)
            {
                HandleException(exception, "FailureGetStatesByModel", "ModelREST", "GetStatesByModel");
            }

            return result;

        }

        /// <summary>
        /// Obtener el Riesgo asociado a un modelo de solicitud
        /// </summary>
        /// <param name="id">Id del Modelo</param>
        /// <param name="stateId">Id del Estado del modelo</param>
        /// <returns>< see cref="IModelREST.GetRisk()"/></returns>
        public GetRiskCommand.Response GetRisk(string id, string stateId)
        {
            GetRiskCommand.Response result = null;

            try
            {
                Validator.NotEmpty(id, "Id");
                // Both the model id and the state id are required for a risk lookup.
                Validator.NotEmpty(stateId, "StateId");

                var request = new GetRiskCommand.Request
                {
                    Id = Validator.Parse<int>(id, "Id"),
                    StateId = Validator.Parse<int>(stateId, "StateId"),
                };

                result = Send<GetRiskCommand.Response>(request);
            }
            catch (Exception exception)
            {
                HandleException(exception, "FailureGetRisk", "ModelREST", "GetRisk");
            }

            return result;
        }

        /// <summary>
        /// Builds a GetInterfacesCommand request from route and query strings. It applies defaults,
        /// checks the item type against a fixed list and sends it. Parse and validation errors, and
        /// item types outside the list, end in HandleException with FailureGetInterfaceField.
        /// </summary>
        public GetInterfacesCommand.Response GetInterfaceField(
            string id,
            string itemType,
            string consoleType,
            string statusId,
            string isView,
            string language)
        {
            GetInterfacesCommand.Response result = null;

            try
            {
                Validator.NotEmpty(itemType, "ItemType");
                // "AUTHOR", in any letter case, is treated as the Client item type before parsing.
                // The NotEmpty check comes before this ToUpper call.
                if(itemType.ToUpper().Equals("AUTHOR"))
                {
                    itemType = RenlazaType.Client.ToString();
                }
                Validator.NotEmpty(id, "Id");
                Validator.NotEmpty(consoleType, "ConsoleType");

                // isView defaults to "false" and language to "ESP", so both may be omitted.
                if (string.IsNullOrEmpty(isView)) { isView = "false"; }
                if (string.IsNullOrEmpty(language)) { language = "ESP"; }

                var request = new GetInterfacesCommand.Request
                {
                    _ConsoleType = Validator.ParseEnum<RenlazaConsoleType>(consoleType, "ConsoleType"),
                    ItemType = Validator.ParseEnum<RenlazaType>(itemType, "ItemType"),
                    ModelId = Validator.Parse<int>(id, "Id"),
                    IsView = Validator.Parse<bool>(isView, "IsView")
                };
                request.Language = Validator.ParseEnum<Language>(language, "Language");
                Validator.EnumDefined(request.Language, "Language");

                // A missing statusId becomes StateId 0 instead of failing.
                if (string.IsNullOrEmpty(statusId)) { request.StateId = 0; }
                else { request.StateId = Validator.Parse<int>(statusId, "StateId"); }

                // Only these ten item types are sent; any other parsed type throws
                // InvalidItemType. All parsing happens before this switch, so a malformed value
                // fails earlier with its own field name.
                switch (request.ItemType)
                {
                    case RenlazaType.Control:
                    case RenlazaType.Client:
                    case RenlazaType.Work_Team:
                    case RenlazaType.Technician:
                    case RenlazaType.Request:
                    case RenlazaType.Problem_Request:
                    case RenlazaType.Change_Request:
                    case RenlazaType.Help_Desk_Request:
                    case RenlazaType.Procedure:
                    case RenlazaType.Solution:
                        result = Send<GetInterfacesCommand.Response>(request);
                        break;
                    default:
                        throw new ArgumentException("InvalidItemType");
                }
            }
            catch (Exception exception)
            {
                HandleException(exception, "FailureGetInterfaceField", "ModelREST", "GetInterfaceField");
            }

            return result;
        }

        /// <summary>
        /// Merges route values into a risk-evaluation body. The body must carry ListAnswer and a
        /// StateId above zero. The id from the route is written over request.Id before sending.
        /// </summary>
        public EvaluateRiskCommand.Response EvaluateRisk(
            string id,
            string language,
            EvaluateRiskCommand.Request request)
        {
            EvaluateRiskCommand.Response result = null;
            try
            {
                Validator.NotEmpty(id, "Id");
                Validator.NotNull(request, "Request");
                Validator.NotNull(request.ListAnswer, "ListAnswer");

                // Any Id sent in the body is replaced by the route id.
                request.Id = Validator.Parse<int>(id, "Id");

                if (request.StateId <= 0) { throw new ArgumentException("InvalidStateId"); }

                // Language defaults to "ESP" and must parse to a defined Language value.
                if (string.IsNullOrEmpty(language)) { language = "ESP"; }
                request.Language = Validator.ParseEnum<Language>(language, "Language");
                Validator.EnumDefined(request.Language, "Language");

                result = Send<EvaluateRiskCommand.Response>(request);
            }
            catch (Exception exception)
            {
                HandleException(exception, "FailureEvaluateRisk", "ModelREST", "EvaluateRisk");
            }

            return result;
        }
    }
}

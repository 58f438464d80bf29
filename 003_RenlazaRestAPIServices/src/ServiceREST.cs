using Renlaza.Application.Services.Service;
using static Renlaza.Application.Services.Utils.Generic;
using Renlaza.Common.Entities;
using Renlaza.Common.Util;
using Renlaza.Rest.API.Infraestructure;
using System;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.Web;

namespace Renlaza.Rest.API.Services
{
    using ASMS = Renlaza.ASMS.Entities;

    /// <summary>
    /// Clase con los metodos rest del servicio de objetos de acuerdo nivel De servicio
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Required)]
    public class ServiceREST : AuthenticatedWebServiceBase, IServiceREST
    {

        #region IServicesREST Members

        /// <summary>
        /// Retorna lista de grupos
        /// </summary>
        /// <param name="id">Id de usuario</param>
        /// <returns>Lista de grupos</returns>
        public GetUserGroupsCommand.Response GetGroups(string id)
        {
            // Stays null unless Send completes, so any validation or handler failure returns null
            // after HandleException runs.
            GetUserGroupsCommand.Response wsResp = null;
            try
            {
                // Runs before Parse so an empty id fails as empty rather than as unparseable.
                Validator.NotEmpty(id, "Id");
                GetUserGroupsCommand.Request wsReq = new GetUserGroupsCommand.Request
                {
                    Id = Validator.Parse<int>(id, "Id")
                };
                // Checks the built request's own rules after the id has been parsed, before it
                // reaches the handler.
                Validator.Validate(wsReq);
                wsResp = Send<GetUserGroupsCommand.Response>(wsReq);
            }
            catch (Exception ex)
            {
                // Every failure, from validation, parsing or the handler, is routed here with a
                // failure key, class and method name; whatever HandleException does, control
                // returns to the null response below.
                HandleException(ex, "FailureGetGroups", "ServiceREST", "GetGroups");
            }
            return wsResp;
        }

        /// <summary>
        /// Retorna los grupos de un perfil determinado
        /// </summary>
        /// <param name="id">Identificador del Usuario</param>
        /// <param name="profileId">Identificador del perfil</param>
        /// <returns>Lista de grupos</returns>
        public GetGroupsByProfileCommand.Response GetGroupsByProfile(string id, string profileId)
        {
            GetGroupsByProfileCommand.Response response = null;
            try
            {
                // No NotEmpty check and no Validate call here, so an empty or non-numeric id or
                // profileId is rejected only by Parse.
                GetGroupsByProfileCommand.Request request = new GetGroupsByProfileCommand.Request
                {
                    Id = Validator.Parse<int>(id, "id"),
                    ProfileId = Validator.Parse<int>(profileId, "profileId")
                };
                response = Send<GetGroupsByProfileCommand.Response>(request);
            }
            catch (Exception ex)
            {
                HandleException(ex, "FailureGetGroupsByProfile", "ServiceREST", "GetGroupsByProfile");
            }
            return response;
        }

        /// <summary>
        /// Retorna la lista de grupos asociados al estado seleccionado y grupo origen
        /// </summary>
        /// <param name="id">Identificador del grupo origen</param>
        /// <param name="stateId">Identificador del estado para validación de acceso</param>
        /// <returns>Lista de grupos(GroupList)</returns>
        public GetGroupsByStateCommand.Response GetGroupsByState(string id, string stateId)
        {
            GetGroupsByStateCommand.Response response = null;
            try
            {
                // The state parameter is reported under the name "state", not "stateId", when it
                // fails to parse.
                GetGroupsByStateCommand.Request request = new GetGroupsByStateCommand.Request
                {
                    Id = Validator.Parse<int>(id, "id"),
                    StateId = Validator.Parse<int>(stateId, "state")
                };
                response = Send<GetGroupsByStateCommand.Response>(request);
            }
            catch (Exception ex)
            {
                HandleException(ex, "FailureGetGroupsByState", "ServiceREST", "GetGroupsByState");
            }
            return response;
        }

        /// <summary>
        /// Retorna los impactos de un proyecto
        /// </summary>
        /// <param name="id">Identificador del proyecto</param>
        /// <param name="language">Identificados de lenguaje</param>
        /// <returns>Lista de objetos AppObjectEntity</returns>
        public GetImpactCommand.Response GetImpact(string id, string language)
        {
            GetImpactCommand.Response wsResp = null;
            try
            {
                Validator.NotEmpty(id, "Id");
                // A missing language falls back to "ESP", so the language parameter is optional
                // for callers.
                if (string.IsNullOrEmpty(language))
                {
                    language = "ESP";
                }
                GetImpactCommand.Request wsReq = new GetImpactCommand.Request
                {
                    Id = Validator.Parse<int>(id, "Id"),
                    Language = Validator.ParseEnum<Language>(language, "Language")
                };
                // ParseEnum alone can accept a value that names no member (a numeric string, for
                // example), so the result is checked against the declared Language members.
                Validator.EnumDefined<Language>(wsReq.Language, "Language");
                wsResp = Send<GetImpactCommand.Response>(wsReq);
            }
            catch (Exception ex)
            {
                HandleException(ex, "FailureGetImpact", "ServiceREST", "GetImpact");
            }
            return wsResp;
        }

        /// <summary>
        /// Retorna el detalle de un objeto
        /// </summary>
        /// <param name="id">Identificador del objeto</param>
        /// <param name="language">Identificados de lenguaje</param>
        /// <returns>Estructura AppObjectEntity</returns>
        public GetDetailCommand.Response GetObject(string id, string language)
        {
            GetDetailCommand.Response wsResp = null;
            try
            {
                Validator.NotEmpty(id, "Id");
                // Same "ESP" fallback as GetImpact, but the parsed Language is not passed through
                // EnumDefined here.
                if (string.IsNullOrEmpty(language))
                {
                    language = "ESP";
                }
                GetDetailCommand.Request wsReq = new GetDetailCommand.Request
                {
                    Id = Validator.Parse<int>(id, "Id"),
                    Language = Validator.ParseEnum<Language>(language, "Language")
                };
                // No Validator.Validate on the request in this method, unlike most others in the
                // class.
                wsResp = Send<GetDetailCommand.Response>(wsReq);
            }
            catch (Exception ex)
            {
                HandleException(ex, "FailureGetObject", "ServiceREST", "GetObject");
            }
            return wsResp;
        }

        /// <summary>
        /// Obtiene la lista de OLA con SLA
        /// </summary>
        /// <param name="id">Identificador SLA</param>
        /// <param name="unitId">Identificador del área organizacional</param>
        /// <returns>Lista de OLA</returns>
        public GetOlaCommand.Response GetOla(string id, string unitId)
        {
            GetOlaCommand.Response wsResp = null;
            try
            {
                Validator.NotEmpty(id, "Id");
                // Errors for unitId are reported under the name "InitId", so clients see that name
                // rather than "unitId".
                Validator.NotEmpty(unitId, "InitId");
                // Crear objeto Request
                GetOlaCommand.Request wsReq = new GetOlaCommand.Request
                {
                    Id = Validator.Parse<int>(id, "Id"),
                    UnitId = Validator.Parse<int>(unitId, "InitId")
                };
                // Validar parámetros del Request
                Validator.Validate(wsReq);
                // Enviar el Request y obtener el Response esperado
                wsResp = Send<GetOlaCommand.Response>(wsReq);
            }
            catch (Exception ex)
            {
                HandleException(ex, "FailureGetOla", "ServiceREST", "GetOla");
            }
            return wsResp;
        }

        /// <summary>
        /// Obtiene la lista de proveedores con SLA
        /// </summary>
        /// <param name="id">Identificador SLA</param>
        /// <param name="projectId">Identificador de proyecto</param>
        /// <param name="criteria">Criterio de búsqueda</param>
        /// <returns>Lista de Proveedores</returns>
        public GetProvidersCommand.Response GetProviders(string id, string projectId, string criteria)
        {
            GetProvidersCommand.Response wsResp = null;
            try
            {
                Validator.NotEmpty(id, "Id");
                // Crear objeto Request
                GetProvidersCommand.Request wsReq = new GetProvidersCommand.Request
                {
                    Id = Validator.Parse<int>(id, "Id")
                };
                // ProjectId and Criteria are only set together: a search criteria requires a
                // non-empty numeric projectId, while with no criteria projectId is ignored even if
                // it is present or malformed.
                if (!string.IsNullOrEmpty(criteria))
                {
                    // Runs before the criteria is stored so an empty projectId fails as empty
                    // rather than as unparseable.
                    Validator.NotEmpty(projectId, "ProjectId");
                    wsReq.Criteria = criteria;
                    wsReq.ProjectId = Validator.Parse<int>(projectId, "ProjectId");
                }
                // Validar parámetros del Request
                Validator.Validate(wsReq);
                // Enviar el Request y obtener el Response esperado
                wsResp = Send<GetProvidersCommand.Response>(wsReq);
            }
            catch (Exception ex)
            {
                HandleException(ex, "FailureGetProviders", "ServiceREST", "GetProviders");
            }
            return wsResp;
        }

        /// <summary>
        /// Retorna la Urgencia o Impacto SLA
        /// </summary>
        /// <param name="id">Identificador SLA</param>
        /// <param name="type">Tipo SLA</param>
        /// <param name="typeId">Identificador Urgencia o Impacto</param>
        public GetSlaCommand.Response GetSla(string id, string type, string typeId)
        {
            GetSlaCommand.Response wsResp = null;
            try
            {
                // All three values must be present before any is parsed; the type string must name
                // an ASMS.RenlazaType member.
                Validator.NotEmpty(id, "Id");
                Validator.NotEmpty(type, "Type");
                Validator.NotEmpty(typeId, "TypeId");
                // Crear objeto Request
                GetSlaCommand.Request wsReq = new GetSlaCommand.Request
                {
                    Id = Validator.Parse<int>(id, "Id"),
                    ItemId = Validator.Parse<int>(typeId, "TypeId"),
                    _Type = Validator.ParseEnum<ASMS.RenlazaType>(type, "Type")
                };
                // Enviar el Request y obtener el Response esperado
                wsResp = Send<GetSlaCommand.Response>(wsReq);
            }
            catch (Exception ex)
            {
                // The request here is sent without a Validator.Validate call.
                HandleException(ex, "FailureGetSla", "ServiceREST", "GetSla");
            }
            return wsResp;
        }

        /// <summary>
        /// Retorna la relación SLA
        /// </summary>
        /// <param name="id">Identificador SLA</param>
        /// <param name="relationType">Tipo de realicón SLA(Incidente o Requerimiento)</param>
        public GetSlaRelationCommand.Response GetSlaRelation(string id, string relationType)
        {
            GetSlaRelationCommand.Response wsResp = null;
            try
            {
                Validator.NotEmpty(id, "Id");
                // relationType is parsed into the same ASMS.RenlazaType enum used by GetSla for its
                // type.
                Validator.NotEmpty(relationType, "RelationType");
                // Crear objeto Request
                GetSlaRelationCommand.Request wsReq = new GetSlaRelationCommand.Request
                {
                    Id = Validator.Parse<int>(id, "Id"),
                    _RelationType = Validator.ParseEnum<ASMS.RenlazaType>(relationType, "RelationType")
                };
                // Validar parámetros del Request
                Validator.Validate(wsReq);
                // Enviar el Request y obtener el Response esperado
                wsResp = Send<GetSlaRelationCommand.Response>(wsReq);
            }
            catch (Exception ex)
            {
                HandleException(ex, "FailureGetSlaRelation", "ServiceREST", "GetSlaRelation");
            }
            return wsResp;
        }

        /// <summary>
        /// Obtiene la lista de Nº Clientes UC con SLA
        /// </summary>
        /// <param name="id">Identificador SLA</param>
        /// <param name="providerId">Identificador del proveedor</param>
        /// <returns>Lista de Nº Clientes UC</returns>
        public GetUcCommand.Response GetUc(string id, string providerId)
        {
            GetUcCommand.Response wsResp = null;
            try
            {
                Validator.NotEmpty(id, "Id");
                // Both ids are required; either one empty fails before parsing.
                Validator.NotEmpty(providerId, "ProviderId");
                // Crear objeto Request
                GetUcCommand.Request wsReq = new GetUcCommand.Request
                {
                    Id = Validator.Parse<int>(id, "Id"),
                    ProviderId = Validator.Parse<int>(providerId, "ProviderId")
                };
                // Validar parámetros del Request
                Validator.Validate(wsReq);
                // Enviar el Request y obtener el Response esperado
                wsResp = Send<GetUcCommand.Response>(wsReq);
            }
            catch (Exception ex)
            {
                HandleException(ex, "FailureGetUc", "ServiceREST", "GetUc");
            }
            return wsResp;
        }

        /// <summary>
        /// Obtiene la lista de áreas organizacionales con SLA
        /// </summary>
        /// <param name="id">Identificador SLA</param>
        /// <param name="projectId">Identificador de proyecto</param>
        /// <param name="criteria">Criterio de búsqueda</param>
        /// <returns>Lista de áreas organizacionales</returns>
        public GetOrganizationalAreasCommand.Response GetUnits(string id, string projectId, string criteria)
        {
            GetOrganizationalAreasCommand.Response wsResp = null;
            try
            {
                Validator.NotEmpty(id, "Id");
                // Crear objeto Request
                GetOrganizationalAreasCommand.Request wsReq = new GetOrganizationalAreasCommand.Request
                {
                    Id = Validator.Parse<int>(id, "Id")
                };
                // With a criteria, projectId is parsed without a NotEmpty check first, so an empty
                // projectId fails through Parse; with no criteria it is ignored.
                if (!string.IsNullOrEmpty(criteria))
                {
                    wsReq.ProjectId = Validator.Parse<int>(projectId, "ProjectId");
                    wsReq.Criteria = criteria;
                }
                // Validar parámetros del Request
                Validator.Validate(wsReq);
                // Enviar el Request y obtener el Response esperado
                wsResp = Send<GetOrganizationalAreasCommand.Response>(wsReq);
            }
            catch (Exception ex)
            {
                // The failure key "FailureGetOA" does not follow the method name, unlike the other
                // keys in this class.
                HandleException(ex, "FailureGetOA", "ServiceREST", "GetUnits");
            }
            return wsResp;
        }

        /// <summary>
        /// Retorna la lista de servicios que cumplen con el criterio de búsqueda recibido
        /// </summary>
        /// <param name="projectId">identificador del proyecto del servicio</param>
        /// <param name="request">driver que contiene los criterios de búsqueda de servicios</param>
        /// <returns>Una lista de servicios</returns>
        public SearchServiceCommand.Response SearchService(string projectId, SearchServiceCommand.Request request)
        {
            SearchServiceCommand.Response wsResp = null;
            try
            {
                // A missing body is replaced with an empty request, so a search with only
                // projectId still goes through validation and the handler.
                if (request == null)
                {
                    request = new SearchServiceCommand.Request();
                }
                //Validar el projectId
                Validator.NotEmpty(projectId, "ProjectId");
                // The projectId from the route overwrites any ProjectId sent in the request body.
                request.ProjectId = Validator.Parse<int>(projectId, "ProjectId");
                Validator.Validate(request);
                wsResp = Send<SearchServiceCommand.Response>(request);
            }
            catch (Exception ex)
            {
                HandleException(ex, "FailureSearchService", "ServiceREST", "SearchService");
            }
            return wsResp;
        }

        #endregion IServicesREST Members

    }
}

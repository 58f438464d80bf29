using Renlaza.Application.Services.Service;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace Renlaza.Rest.API.Services
{
    /// <summary>
    /// Service lookups such as groups, impacts, providers, units, OLA, UC and SLAs, all keyed by
    /// the service id in the first path segment. As with the other contracts, every argument is a
    /// string and a missing query value arrives as null. "{id}/{type}/{typeId}/sla" and
    /// "{id}/relationType/{relationType}/sla" have the same shape, so a type equal to the text
    /// "relationType" matches both templates. Keep the item type values distinct from that literal.
    /// "{id}?language={language}" returns the service detail, while deeper paths return its lists.
    /// GetProviders and GetUnits both scope their results by projectId plus a criteria text.
    /// SearchService uses POST to carry its filters in the body.
    /// </summary>
    [ServiceContract]
    public interface IServiceREST
    {
        /// <summary>
        /// Obtiene el listado de grupos pertenecientes al servicio
        /// </summary>
        /// <param name="id">Identificador del servicio</param>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/groups")]
        GetUserGroupsCommand.Response GetGroups(string id);

        /// <summary>
        /// Obtiene el listado de grupo de soluciones pertenecientes al servicio que tengan como perfil el ingresado
        /// </summary>
        /// <param name="id">Identificador del servicio</param>
        /// <param name="profileId">Identificador del perfil</param>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/profile/{profileId}/group/list")]
        GetGroupsByProfileCommand.Response GetGroupsByProfile(string id, string profileId);

        /// <summary>
        /// Obtiene el listado de grupo de soluciones pertenecientes al servicio que tengan como estado el ingresado
        /// </summary>
        /// <param name="id">Identificador del servicio</param>
        /// <param name="stateId">Identificador del estado</param>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/state/{stateId}/group/list")]
        GetGroupsByStateCommand.Response GetGroupsByState(string id, string stateId);

        /// <summary>
        /// Obtiene el listado de impactos asignado a los servicios
        /// </summary>
        /// <param name="id">Identificador del servicio</param>
        /// <param name="language">Lenguaje de la aplicación</param>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/impact?language={language}")]
        GetImpactCommand.Response GetImpact(string id,string language);

        /// <summary>
        /// Obtiene el detalle del servicio
        /// </summary>
        /// <param name="id">Identificador del servicio</param>
        /// <param name="language">Lenguaje de la aplicación</param>
        [OperationContract]
        [WebGet(UriTemplate = "{id}?language={language}")]
        GetDetailCommand.Response GetObject(string id, string language);

        /// <summary>
        /// Obtiene las unidades organizacioneles asociadas a una unidad de soporte
        /// </summary>
        /// <param name="id">Identificador del servicio</param>
        /// <param name="unitId">Identificador la unidad de servicio perteneciente al servicio</param>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/units/{unitId}/ola")]
        GetOlaCommand.Response GetOla(string id, string unitId);

        /// <summary>
        /// Obtiene el listado de proveedores de un servicio, estos dependen de los campos principales y el alcance el cual se aplico sobre ellos
        /// </summary>
        /// <param name="id">Identificador del servicio</param>
        /// <param name="projectId">Identificador del proyecto</param>
        /// <param name="criteria">criterio de busqueda</param>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/providers/search?projectId={projectId}&criteria={criteria}")]
        GetProvidersCommand.Response GetProviders(string id,string projectId, string criteria);

        /// <summary>
        /// Obtiene los Sla a partir de un servicio
        /// </summary>
        /// <param name="id">Identificador del servicio</param>
        /// <param name="type">Tipo de ítem</param>
        /// <param name="typeId">Identificador del servicio</param>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/{type}/{typeId}/sla")]
        GetSlaCommand.Response GetSla(string id, string type, string typeId);

        /// <summary>
        /// Obtiene los Sla a partir de una relacion 
        /// </summary>
        /// <param name="id">Identificador del servicio</param>
        /// <param name="relationType">Tipo de Relación</param>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/relationType/{relationType}/sla")]
        GetSlaRelationCommand.Response GetSlaRelation(string id, string relationType);

        /// <summary>
        /// Obtiene los valor de los campos utilizados al momento de la configuración del UC
        /// </summary>
        /// <param name="id">Identificador del servicio</param>
        /// <param name="providerId">Identificador del proveedor</param>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/providers/{providerId}/uc")]
        GetUcCommand.Response GetUc(string id, string providerId);

        /// <summary>
        /// Obtiene el listado de unidades organizacionales de un servicio, estos dependen de los campos principales y el alcance el cual se aplico sobre ellos
        /// </summary>
        /// <param name="id">Identificador del servicio</param>
        /// <param name="projectId">Identificador del proyecto</param>
        /// <param name="criteria">criterio de busqueda</param>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/units/search?projectId={projectId}&criteria={criteria}")]
        GetOrganizationalAreasCommand.Response GetUnits(string id, string projectId, string criteria);

        /// <summary>
        /// Obtiene el servicio a partir de unos filtros
        /// </summary>
        /// <param name="projectId">Identificador del proyecto</param>
        /// <param name="request">Objeto con los datos necesarios</param>
        [OperationContract]
        [WebInvoke(Method = WebRequestMethods.Http.Post, UriTemplate = "search?projectId={projectId}")]
        SearchServiceCommand.Response SearchService(string projectId, SearchServiceCommand.Request request);
    }
}

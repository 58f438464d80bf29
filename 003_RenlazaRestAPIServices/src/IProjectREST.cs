using Renlaza.Application.Services.Interface;
using Renlaza.Application.Services.Metric;
using Renlaza.Application.Services.Project;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace Renlaza.Rest.API.Services
{
    [ServiceContract]
    public interface IProjectREST
    {
        /// <summary>
        /// Obtiene el listado de noticias del proyecto en el cual esta activo o no, lo con su adjunto
        /// </summary>
        /// <param name="id">Identificador del proyecto</param>
        /// <param name="active">Identificador que indica si la noticia esta activo o no</param>
        /// <param name="filter">parametro para buscar el texto</param>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/news?active={active}&filter={filter}")]
        GetActiveNewsCommand.Response GetActiveNews(string id, string active, string filter);

        /// <summary>
        /// Obtiene un listado de articulos del proyecto especificado por el usuario en el filtro
        /// </summary>
        /// <param name="id">Identificador del proyecto</param>
        /// <param name="request">Objeto con los datos necesarios</param>
        [OperationContract]
        [WebInvoke(Method = WebRequestMethods.Http.Post, UriTemplate = "{id}/article/list")]
        ListArticlesCommand.Response GetArticles(string id, ListArticlesCommand.Request request);

        /// <summary>
        /// Obtiene los CIs asociados al proyecto
        /// </summary>
        /// <param name="id">Identificador del proyecto</param>
        /// <param name="itemType">Identificador del Tipo de Proyecto</param>
        /// <param name="serviceId">Opcional Identificador del Servicio</param>
        /// <param name="application">Nombre de la aplicación quien consume el servicio</param>
        /// <param name="criteria">Criterio de busqueda</param>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/{itemType}/cis/search?serviceId={serviceId}&application={application}&criteria={criteria}")]
        GetCisCommand.Response GetCis(string id, string itemType, string serviceId, string application, string criteria);

        /// <summary>
        /// Obtiene la información asociada a un cliente
        /// </summary>
        /// <param name="id">Identificador del proyecto</param>
        /// <param name="itemType">Identificador del Tipo de Proyecto</param>
        /// <param name="companyId">Identificar de la compañia del cliente</param>
        /// <param name="serviceId">Opcional Identificador del Servicio</param>
        /// <param name="application">Nombre de la aplicación quien consume el servicio</param>
        /// <param name="criteria">Criterio de busqueda</param>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/{itemType}/clients/search?companyId={companyId}&serviceId={serviceId}&application={application}&criteria={criteria}")]
        GetClientsCommand.Response GetClients(string id, string itemType, string companyId, string serviceId, string application, string criteria);

        /// <summary>
        /// Obtiene el listado de empresa asociada a un cliente
        /// </summary>
        /// <param name="id">Identificador del proyecto</param>
        /// <param name="itemType">Identificador del Tipo de Proyecto</param>
        /// <param name="clientId">Identificador del cliente</param>
        /// <param name="serviceId">Opcional Identificador del Servicio</param>
        /// <param name="application">Nombre de la aplicación quien consume el servicio</param>
        /// <param name="criteria">Criterio de busqueda</param>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/{itemType}/companies/search?clientId={clientId}&serviceId={serviceId}&application={application}&criteria={criteria}")]
        GetCompaniesCommand.Response GetCompanies(string id, string itemType, string clientId, string serviceId, string application, string criteria);

        /// <summary>
        /// Obtiene la información de los campos asociados a la configuración de los centros de costo dependiento del tipo
        /// </summary>
        /// <param name="id">Identificador del proyecto</param>
        /// <param name="costCenterType">Tipo de centro de costo configurado en la administración</param>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/costcenter/{costCenterType}/list")]
        GetCostCentersCommand.Response GetCostCenters(string id, string costCenterType);

        /// <summary>
        /// Obtiene la información de los campos asociados a la configuración de los modelos de costo dependiento del tipo
        /// </summary>
        /// <param name="id">Identificador del proyecto</param>
        /// <param name="costModelType">Tipo de modelo de costo configurado en la administración</param>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/costmodel/{costModelType}/list")]
        ListCostModelCommand.Response GetCostModels(string id, string costModelType);

        /// <summary>
        /// Obtiene el listado de un proyecto especifico 
        /// </summary>
        /// <param name="id">Identificador del proyecto</param>
        /// <param name="request">Objeto con los datos necesarios</param>
        [OperationContract]
        [WebInvoke(Method = WebRequestMethods.Http.Post, UriTemplate = "{id}/data/list")]
        GetDataListCommand.Response GetDataList(string id, GetDataListCommand.Request request);

        /// <summary>
        /// Obtiene el arbol de carpetas del proyecto
        /// </summary>
        /// <param name="id">Identificador del proyecto</param>
        /// <param name="itemType">Tipo de ítem</param>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/folders?itemType={itemType}")]
        GetFoldersCommand.Response GetFolders(string id, string itemType = null);

        /// <summary>
        /// Obtiene el listado de grupos pertenecientes al proyecto filtrados por un parametro de busqueda y permisos del usuario
        /// </summary>
        /// <param name="id">Identificador del proyecto</param>
        /// <param name="criteria">criterio de busqueda de grupos</param>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/groups?criteria={criteria}")]
        GetGroupsCommand.Response GetGroups(string id, string criteria);

        /// <summary>
        /// Obtiene la configuración del Campo de las Interfaces segun el modelo de risgo
        /// </summary>
        /// <note>
        /// Según el proyecto y el tipo de ítem obtiene el modelo de riesgo, 
        /// a su vez según el modelo de riesgo y el estado actual, obtiene la configuración
        /// </note>
        /// <param name="id">Identificador del proyecto</param>
        /// <param name="type">tipo de ítem</param>
        /// <param name="consoleType">Tipo de consola para obtener la configuración actual</param>
        /// <param name="statusId">Identificador del estado para una petición</param>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/interfacefield?type={type}&consoleType={consoleType}&statusId={statusId}")]
        GetInterfacesCommand.Response GetInterfaceField(string id, string type, string consoleType, string statusId);

        /// <summary>
        /// Obtiene el listado de los proveedores filtrados por un parametro
        /// </summary>
        /// <param name="id">Identificador del proyecto</param>
        /// <param name="criteria">Criterio de busqueda de proveedores</param>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/providers?criteria={criteria}")]
        GetProvidersCommand.Response GetProviders(string id, string criteria);

        /// <summary>
        /// Obtiene la información asociada de servicio
        /// </summary>
        /// <param name="id">Identificador del proyecto</param>
        /// <param name="itemType">Identificador del Tipo de Proyecto</param>
        /// <param name="clientId">Identificar del cliente</param>
        /// <param name="companyId">Identificar de la compañia del cliente</param>
        /// <param name="ciId">Identificador del ci del cliente</param>
        /// <param name="console">Identificador la consola donde se esta accediendo a la información</param>
        /// <param name="application">Nombre de la aplicación quien consume el servicio</param>
        /// <param name="criteria">Criterio de busqueda</param>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/{itemType}/services/search?console={console}&clientId={clientId}&companyId={companyId}&ciId={ciId}&application={application}&criteria={criteria}")]
        GetServicesCommand.Response GetServices(string id, string itemType, string console, string clientId,string companyId, 
            string ciId, string application, string criteria);

        /// <summary>
        /// Obtiene el listado de servicios a partir del identificador del proyecto y el usuario ingresado
        /// </summary>
        /// <param name="id">Identificador del proyecto</param>
        /// <param name="userId">Identificador del usuario</param>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/users/{userId}/services")]
        GetServicesByUserCommand.Response GetServicesByUser(string id, string userId);

        /// <summary>
        /// Obtiene el listado de los usuarios especialistas pertenecientes al proyecto filtrados por un parametro de busqueda y permisos del usuario
        /// </summary>
        /// <param name="id">Identificador del proyecto</param>
        /// <param name="criteria">criterio de busqueda de usuarios</param>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/specialist?criteria={criteria}")]
        GetSpecialistCommand.Response GetSpecialist(string id, string criteria);

        /// <summary>
        /// Obtiene los estados del proyecto
        /// </summary>
        /// <param name="id">Identificador del proyecto</param>
        /// <param name="statusInitialId">Identificador del estado</param>
        /// <param name="itemType">Tipo de ítem</param>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/states/list?statusInitialId={statusInitialId}&itemType={itemType}")]
        GetStatusCommand.Response GetStates(string id, string statusInitialId, string itemType);

        /// <summary>
        /// Obtiene el listado de ítem de tipo foro para seguimiento de tareas
        /// </summary>
        /// <param name="id">Identificador del proyecto</param>
        /// <param name="itemType">Filtro por tipo de ítem</param>
        /// <param name="request">Objeto con los datos necesarios</param>
        [OperationContract]
        [WebInvoke(Method = WebRequestMethods.Http.Post, UriTemplate = "{id}/tasks/list?itemType={itemType}")]
        GetTasksCommand.Response GetTasks(string id, string itemType, GetTasksCommand.Request request);

        /// <summary>
        /// Obtiene el listado de usuarios en base a los grupos ingresado
        /// </summary>
        /// <param name="id">Identificador del proyecto</param>
        /// <param name="groupId">Identificador del grupo</param>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/groups/{groupId}/users")]
        GetUsersByGroupCommand.Response GetUsersByGroup(string id, string groupId);

        /// <summary>
        /// Obtiene las vistas pertenecientes al proyecto
        /// </summary>
        /// <param name="id">Identificador del proyecto</param>
        /// <param name="itemType">Tipo de ítem</param>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/items/{itemType}/views")]
        GetViewsCommand.Response GetViews(string id, string itemType);

        /// <summary>
        /// Obtiene las métricas del proyecto
        /// </summary>
        /// <param name="id">Identificador del proyecto</param>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/metrics")]
        MetricCommand.Response Metric(string id);
    }
}

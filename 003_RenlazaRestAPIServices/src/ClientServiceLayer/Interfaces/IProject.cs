namespace Renlaza.Rest.API.Services.ClientServiceLayer.Interfaces
{
    using Renlaza.Application.Services.Entities;
    using Renlaza.Application.Services.Entities.USDK;
    using Renlaza.Application.Services.Project;
    using System.Collections.Generic;
    using System.ServiceModel;
    using System.ServiceModel.Web;
    using FolderInfo = Renlaza.Application.Services.Entities.USDK.FolderInfo;

    /// <summary>
    /// Interfáz de proyecto
    /// </summary>
    [ServiceContract]
    public interface IProject
    {
        /// <summary>Metodo obtener los mensajes activos por proyecto y cliente</summary>
        /// <returns>Todos los mensajes</returns>
        [OperationContract]
        [WebGet(UriTemplate = "news")]
        GetActiveNewsCommand.Response GetAllNews();

        /// <summary>
        /// Metodo que permite obtener los banners
        /// </summary>
        /// <param name="request">request con la información del banner</param>
        /// <returns>Lista con las url de los banners</returns>
        [OperationContract]
        [WebInvoke(
                  Method = "POST",
                  UriTemplate = "banners",
                  ResponseFormat = WebMessageFormat.Json)]
        List<string> GetBanners(GetBannersCommand.Request request);

        /// <summary>Metodo para consultar todas las categorias asociadas a un proyecto</summary>
        /// <param name="id">Identificador del proyecto</param>
        /// <param name="itemType">Tipo de item</param>
        /// <returns>Lista de categorias</returns>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/{itemType}/category/list")]
        List<Category> GetCategories(string id, string itemType);

        /// <summary>
        /// Metodo que permite Obtener los proyectos por carpeta
        /// </summary>
        /// <param name="id">Identificador del proyecto</param>
        /// <param name="language">Lenguaje de la aplicación</param>
        /// <returns>Lista de folders con projects</returns>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/folders/services?language={language}")]
        List<FolderInfo> GetEnabledServices(string id, string language);

        /// <summary>
        /// Metodo que permite Obtener los proyectos por carpeta
        /// </summary>
        /// <param name="id">Identificador del proyecto</param>
        /// <returns>Lista de folders con projects</returns>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/folders")]
        GetFoldersCommand.Response GetFolders(string id);

        /// <summary>Metodo de los noticias asociados a un proyecto</summary>
        /// <param name="id">Identificador de proyecto</param>
        /// <returns>Lista de noticias</returns>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/news")]
        GetActiveNewsCommand.Response GetNews(string id);

        /// <summary>
        /// Metodo para obtener un número de servicios por proyecto
        /// </summary>
        /// <param name="id">Identificador del proyecto</param>
        /// <returns>Lista de servicios</returns>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/services")]
        List<ComboElement> GetServicesByUser(string id);

        /// <summary>Metodo para consultar todos los estados de un típo de itemType
        /// asociado a un proyecto en especifico</summary>
        /// <param name="id">Identificador del proyecto</param>
        /// <param name="itemType">Tipo de item</param>
        /// <returns>Lista de estados</returns>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/{itemType}/status")]
        List<State> GetStatus(string id, string itemType);

        /// <summary>
        /// Metodo para obtener los mensajes de novedades asociado a un proyecto y a un usuario
        /// </summary>
        /// <param name="userId">Identificador del usuario</param>
        /// <returns>Response con la lista de novedades</returns>
        [OperationContract]
        [WebGet(UriTemplate = "user/{userId}/news")]
        GetActiveNewsCommand.Response GetNewsByUser(string userId);

        /// <summary>Indica si los registros pueden ser editados</summary>
        /// <param name="id">Identificador del modelo</param>
        /// <param name="itemType">Tipo de registro</param>
        /// <returns>Indica si puede ser editado</returns>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/itemtype/{itemType}/canEdited")]
        bool ItemCanEdited(string id, string itemType);

        /// <summary>Metodo que permite buscar la lista de los items del cliente modificado</summary>
        /// <param name="id">hace referencia al id del proyecto</param>
        /// <param name="filter">Param filtro busqueda</param>
        /// <returns>lista de items de cliente</returns>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/ci/search?filter={filter}")]
        SearchCiCardCommand.Response SearchCiCard(string id, string filter);
    }
}

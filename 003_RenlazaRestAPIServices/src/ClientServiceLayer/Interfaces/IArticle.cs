namespace Renlaza.Rest.API.Services.ClientServiceLayer.Interfaces
{
    using Renlaza.Application.Services.Article;
    using Renlaza.Application.Services.Entities;
    using Renlaza.Application.Services.Entities.USDK;
    using Renlaza.Rest.API.Services.ClientServiceLayer.Entities;
    using System.Collections.Generic;
    using System.ServiceModel;
    using System.ServiceModel.Web;

    /// <summary>
    /// Interztáz de articulo
    /// </summary>
    [ServiceContract]
    public interface IArticle
    {
        /// <summary>Método para adicionar artículo a favoritos por usuario</summary>
        /// <param name="id">Identificador de artículo</param>
        /// <returns>boolean</returns>
        [OperationContract]
        [WebInvoke(UriTemplate = "{id}/favorite", Method = "POST")]
        bool AddFavorite(string id);

        /// <summary>Método para agregar calificación a un artículo</summary>
        /// <param name="request">Informacion de la calificacion</param>
        /// <returns>boolean</returns>
        [OperationContract]
        [WebInvoke(UriTemplate = "rate", Method = "POST")]
        bool AddRate(RatingInfo request);

        /// <summary>Método para eliminar artículo a favoritos por usuario</summary>
        /// <param name="id">Identificador de artículo</param>
        /// <returns>boolean</returns>
        [OperationContract]
        [WebInvoke(UriTemplate = "{id}/favorite", Method = "DELETE")]
        bool DeleteFavorite(string id);

        /// <summary>Método para obtener la lisata de campos del artículo</summary>
        /// <param name="id">Identificador de articulo</param>
        /// <param name="projectId">Identificacdor de proyecto</param>
        /// <param name="categoryId">Identificador de categoria</param>
        /// <param name="stateId">Identificador de estado</param>
        /// <returns>Lista de campos adicionales</returns>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/project/{projectId}/category/{categoryId}/state/{stateId}/additionalfields")]
        List<AdditionalFieldInfo> GetAdditionalFields(string id, string projectId, string categoryId, string stateId);

        /// <summary>Obtener lista de articulos por parametros</summary>
        /// <param name="request">Peticion remota de obtener articulos por parametros</param>
        /// <returns>Respuesta remota de obtener la lista de artículos por parametros</returns>
        [OperationContract]
        [WebInvoke(UriTemplate = "list", Method = "POST")]
        GetArticlesCommand.Response GetArticles(GetArticlesCommand.Request request);

        /// <summary>
        /// Metodo para obtener el detalle de un artículo
        /// </summary>
        /// <param name="id">Identificador</param>
        /// <param name="addHit">Opción para agregar visita al artículo</param>
        /// <returns>Conjunto de datos de artículo</returns>
        [OperationContract]
        [WebGet(UriTemplate = "{id}?addHit={addHit}")]
        ArticleDetail GetDetail(string id, string addHit);

        /// <summary>Obtener lista de archivos que son adjuntados a dicho articulo</summary>
        /// <param name="id">Identificador de artículo</param>
        /// <returns>Lista de archivos</returns>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/file/list")]
        List<FileElement> GetFiles(string id);

        /// <summary>Metodo para obtener los articulos relacionados a un articulo determinado</summary>
        /// <param name="id">Identificador del articulo</param>
        /// <returns>lista de artículos</returns>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/related/articles")]
        List<ArticleDetail> GetRelations(string id);

        /// <summary>Método para obtener los articulos aleatorios por proyecto, categoria y servicio</summary>
        /// <param name="filter">Identificador de filtro (public: usuarios registrados, private: Usuarios en general)</param>
        /// <param name="privacy">Identificador de privacidad</param>
        /// <param name="projectId">Identificador de proyecto</param>
        /// <param name="categoryId">Identificador de categoria</param>
        /// <returns>Respuesta de articulo</returns>
        [OperationContract]
        [WebGet(UriTemplate = "{filter}/{privacy}/list?project={projectId}&category={categoryId}")]
        GetTopListCommand.Response GetTopArticles(string filter, string privacy, string projectId, string categoryId);

        /// <summary>
        /// Metodo para obtener la lista de tipos de un articulo
        /// </summary>
        /// <returns>lista comboElementTypes</returns>
        [OperationContract]
        [WebGet(UriTemplate = "types")]
        List<ComboElement> GetTypes();
    }
}

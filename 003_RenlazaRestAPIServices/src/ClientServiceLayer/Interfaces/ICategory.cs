namespace Renlaza.Rest.API.Services.ClientServiceLayer.Interfaces
{
    using Renlaza.Application.Services.Entities.USDK;
    using Renlaza.Rest.API.Services.ClientServiceLayer.Entities;
    using System.Collections.Generic;
    using System.ServiceModel;
    using System.ServiceModel.Web;

    /// <summary>
    /// Interfáz de categorias
    /// </summary>
    [ServiceContract]
    public interface ICategory
    {
        /// <summary>Metodo para consultar las categorias hijas de una categoria a partir del identificador</summary>
        /// <param name="id">Identificador de categoria padre</param>
        /// <param name="projectId">Identificador de proyecto</param>
        /// <returns>Lista de categorias</returns>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/project/{projectId}/child/list")]
        List<Category> GetChilds(string id, string projectId);

        /// <summary>
        /// Metodo para obtener la jerarquía
        /// </summary>
        /// <param name="id">Identificador del proyecto</param>
        /// <returns>Estructura de categorías</returns>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/hierarchy")]
        HierarchyInfo GetHierarchy(string id);

        /// <summary>Metodo que permite obtener la plantilla de una categoria</summary>
        /// <param name="id">Identificador de la categoria</param>
        /// <returns>Plantilla de categoria</returns>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/service/template")]
        string GetTemplate(string id);

        /// <summary>
        /// Obtiene la plantilla a partir de la categoria con su tipo
        /// </summary>
        /// <param name="id">Identificador de categoria</param>
        /// <param name="itemType">Tipo de registro</param>
        /// <returns>Plantilla de categoria</returns>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/type/{itemType}/service/template")]
        string GetTemplateByItemType(string id, string itemType);

        /// <summary>
        /// Metodo que permite obtener los tipos habilitados por categoria
        /// </summary>
        /// <param name="id">Identificador de la categoria</param>
        /// <returns>Lista de tipos habilitados</returns>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/enabled/itemtypes")]
        List<EnabledTypes> GetEnabledItemTypes(string id);
    }
}

namespace Renlaza.Rest.API.Services
{
    using System.ServiceModel;
    using System.ServiceModel.Web;
    using Renlaza.Application.Services.View;

    /// <summary>
    /// Servicios Rest relacionados con las vistas.
    /// </summary>
    [ServiceContract]
    public interface IViewREST
    {
        /// <summary>
        /// Devuelve los filtros que se deben mostrar por el tipo de item.
        /// </summary>
        /// <param name="id"> Identificador del usuario. </param>
        /// <param name="itemType"> El tipo del item. </param>
        /// <returns> GetColumnsCommand.Response con los datos solicitados. </returns>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/itemtype/{itemType}/columns")]
        GetColumnsCommand.Response GetColumns(string id, string itemType);

        /// <summary>
        /// Obtiene la cantidad de Ítems que posee una vista en un determinado momento.
        /// </summary>
        /// <param name="id"> Identificador del usuario. </param>
        /// <param name="board"> Identificador de la vista. </param>
        /// <param name="request"> Contiene los datos del filtro de busqueda. </param>
        /// <returns> La cantidad de items con un determinado estado y grupo. </returns>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "{id}/board/{board}/item/count")]
        GetItemCounterCommand.Response GetItemsCount(string id, string board, GetItemCounterCommand.Request request);

        /// <summary>
        /// Obtiene los items según la vista que se haya filtrado.
        /// </summary>
        /// <param name="id"> Identificador del usuario. </param>
        /// <param name="board"> Identificador de la vista seleccionada. </param>
        /// <param name="genericId"> Id del genérico del ítem. </param>
        /// <param name="request"> Contiene los datos del filtro de busqueda. </param>
        /// <returns> Listado de Items por vista. </returns>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "{id}/board/{board}/identifier/{genericId}/items")]
        GetItemsByBoardCommand.Response GetItemsByBoard(string id, string board, string genericId, GetItemsByBoardCommand.Request request);

        /// <summary>
        /// Obtiene la cantidad de items de una vista filtrados por estado y con agrupadores diferentes a estado.
        /// </summary>
        /// <param name="id"> Identificador del usuario. </param>
        /// <param name="board"> Identificador de la vista seleccionada. </param>
        /// <param name="groupBy"> Identificador del grupo por el que se quiere filtrar, prioridad, nivel de atención, etc. </param>
        /// <param name="genericId">Id del genérico del ítem.</param>
        /// <param name="request"> La petición para filtrar. </param>
        /// <returns> Cantidad de Items por vista. </returns>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "{id}/board/{board}/identifier/{genericId}/groupby/{groupBy}/item/count")]
        GetItemsByGroupCounterCommand.Response GetItemsByGroupingCount(string id, string board, string groupBy, string genericId, GetItemsByGroupCounterCommand.Request request);

        /// <summary>
        /// Obtiene los items de una vista filtrados por estado y con agrupadores diferentes a estado.
        /// </summary>
        /// <param name="id"> Identificador del usuario. </param>
        /// <param name="board"> Identificador de la vista seleccionada. </param>
        /// <param name="groupBy"> Identificador del grupo por el que se quiere filtrar, prioridad, nivel de atención, etc. </param>
        /// <param name="genericId"> Id del genérico del ítem.</param>
        /// <param name="request"> La petición para filtrar. </param>
        /// <returns> Listado de Items por vista. </returns>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "{id}/board/{board}/identifier/{genericId}/groupby/{groupBy}/items")]
        GetItemsByGroupingCommand.Response GetItemsByGrouping(string id, string board, string groupBy, string genericId, GetItemsByGroupingCommand.Request request);

        /// <summary>
        /// Obtiene los items de una vista sin datos basicos solo con cantidad.
        /// </summary>
        /// <param name="id"> Identificador del usuario. </param>
        /// <param name="groupBy"> Identificador del grupo por el que se quiere filtrar, prioridad, nivel de atención, etc. </param>
        /// <param name="request"> La petición para filtrar. </param>
        /// <returns> Listado de Items por vista solo con la cantidad de casos. </returns>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "{id}/groupby/{groupBy}/banner/item/count")]
        GetItemsCountBannerCommand.Response GetItemsCountBanner(string id, string groupBy, GetItemsCountBannerCommand.Request request);
    }
}

namespace Renlaza.Rest.API.Services.ClientServiceLayer.Interfaces
{
    using Renlaza.Application.Services.AdditionalFields;
    using Renlaza.Application.Services.Entities;
    using Renlaza.Application.Services.Entities.USDK;
    using Renlaza.Application.Services.Interface;
    using Renlaza.Application.Services.Item;
    using Renlaza.Application.Services.Project;
    using Renlaza.Rest.API.Services.ClientServiceLayer.Entities;
    using System.Collections.Generic;
    using System.ServiceModel;
    using System.ServiceModel.Web;
    using ResponseData = Renlaza.Application.Services.Entities.USDK.ResponseData;

    /// <summary>
    /// Interfáz de PQR
    /// </summary>
    [ServiceContract]
    public interface IItem
    {
        /// <summary>Metodo que permite adicionar una solicitud</summary>
        /// <param name="item">Request</param>
        /// <returns>ticket número generado</returns>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "")]
        List<ResponseData> AddItem(GenericItem item);

        /// <summary>
        /// Agrega una nota al item por parámetros
        /// </summary>
        /// <param name="id">Identificador de la solicitud</param>
        /// <param name="itemType">Tipo de registro</param>
        /// <param name="note">Request agregar nota histórica</param>
        /// <returns>indica si se adicionó o no.</returns>
        [OperationContract]
        [WebInvoke(UriTemplate = "{id}/{itemType}/note", Method = "POST")]
        bool AddNote(string id, string itemType, NoteInfo note);

        /// <summary>Metodo para eliminar archivos o fotos de los items</summary>
        /// <param name="id">identificador de la solicitud</param>
        /// <param name="fileId">identificador del archivo</param>
        /// <param name="itemType">Tipo de registro</param>
        /// <param name="uploadType">Tipo de carga</param>
        /// <returns >bool</returns>
        [OperationContract]
        [WebInvoke(Method = "DELETE", UriTemplate = "{id}/{fileId}/{itemType}/{uploadType}")]
        bool DeleteFile(string id, string fileId, string itemType, string uploadType);

        /// <summary>
        /// Metodo para obtener los campos adicionales
        /// </summary>
        /// <param name="request">Peticion remota de campos adicionales</param>
        /// <returns>Lista de campos adicionales</returns>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "additionalfields")]
        List<AdditionalFieldInfo> GetAdditionalsFields(GetAdditionalsFieldsCommand.Request request);

        /// <summary> Metodo para obtener las categorias asociadas a un servicio y por tipo de item</summary>
        /// <param name="itemType">Identificador de tipo de item</param>
        /// <param name="serviceId">identificador de servicio</param>
        /// <param name="dataType">Tipo de dato, si es nulo no obtiene categorias de tipo arbol</param>
        /// <param name="parentId">Identificador del padre</param>
        /// <returns>lista de categorias</returns>
        [OperationContract]
        [WebGet(UriTemplate = "{itemType}/services/{serviceId}/categories?dataType={dataType}&parentId={parentId}")]
        GetCategoryByServiceCommand.Response GetCategoriesByService(string itemType, string serviceId, string dataType, string parentId);

        /// <summary>Método para obtener la lisat de cambios por usuario</summary>
        /// <param name="projectId">Identificador del proyecto</param>
        /// <param name="request">Request para obtener la lista de cambios</param>
        /// <returns>Lista de cambios por usuario</returns>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "fsc/customer/list?project={projectId}")]
        GetChangeFSCByUserCommand.Response GetChangeFsc(string projectId, GetChangeFSCByUserCommand.Request request);

        /// <summary>Metodo para obtener la cantidad de registros similares a una solicitud</summary>
        /// <param name="itemType">Identificador de tipo de solicitud</param>
        /// <param name="categoryId">Identificador de categoria de parametros del request buildCaseTextTableRequest (Optional)</param>
        /// <param name="ciId">Identificador del ci</param>
        /// <param name="projectId">Identificador de proyecto</param>
        /// <param name="serviceId">Identifiador de servicio</param>
        /// <param name="filter">Caracteristicas por las cuales desea filtrar (subject, description)</param>
        ///<returns>Cantidad de casos</returns>
        [OperationContract]
        [WebGet(UriTemplate = "{itemType}/similars/count?filter={filter}&category={categoryId}&ci={ciId}&project={projectId}&service={serviceId}")]
        GetCountSimilarItemsCommand.Response GetCountSimilar(string itemType, string categoryId, string ciId, string projectId, string serviceId, string filter);

        /// <summary>
        /// Obtiene la lista de archvios del case por categoría
        /// </summary>
        /// <param name="id">Identificador</param>
        /// <param name="itemType">Tipo de registros</param>
        /// <param name="uploadType">Tipo de carga del archivo historico o adjuntos</param>
        /// <returns>Lista de archivos</returns>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/{itemType}/{uploadType}/files")]
        List<FileElement> GetFiles(string id, string itemType, string uploadType);

        /// <summary>
        /// Metodo para obtener el histórico de un registro
        /// </summary>
        /// <param name="id">Identificador del registro</param>
        /// <param name="language">Lenguaje de usuario</param>
        /// <returns>Lista de histórico</returns>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/history/list?language={language}")]
        List<NoteInfo> GetHistory(string id, string language);

        /// <summary>
        /// Metodo para obtener la lista de campos de la pantalla de un caso por modelo
        /// </summary>
        /// <param name="modelId">Identificador del modelo</param>
        /// <param name="projectId">Identificador de proyecto</param>
        /// <param name="stateId">Identificador de estado</param>
        /// <param name="itemType">Tipo de item</param>
        /// <param name="isView">Validar si se ejecuta en vista o creación del caso</param>
        /// <param name="language">Lenguaje</param>
        /// <returns>Lista de campos</returns>
        [OperationContract]
        [WebGet(UriTemplate = "interfacefield/list?itemType={itemType}&state={stateId}&isView={isView}&model={modelId}&project={projectId}&language={language}")]
        GetInterfacesCommand.Response GetInterface(string modelId, string projectId, string stateId, string itemType, string isView, string language);

        /// <summary>/// Obtiene la lista de items a partir del las categorias de un cliente         /// </summary>         /// <param name="request">Peticion remota de obtener items por cliente</param> 
        /// <returns>Lista de items del cliente</returns>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "list")]
        GetItemsByClientCommand.Response GetItems(GetItemsByClientCommand.Request request);

        /// <summary>Metodo para obtener el listado de modelos asociado a su categoría</summary>
        /// <param name="itemType">identificador de tipo de Item</param>
        /// <param name="categoryId">Identificador de la categoria </param>
        /// <returns>lista de modelos</returns>
        [OperationContract]
        [WebGet(UriTemplate = "{itemType}/category/{categoryId}/models")]
        GetModelByCategoryCommand.Response GetModels(string itemType, string categoryId);

        /// <summary>
        /// Metodo que permite obtener un item por id
        /// </summary>
        /// <param name="id">id del item a consultar</param>
        /// <param name="languaje">código del idioma del usuario</param>
        /// <param name="isV8">Indica si la consulta se realiza desde el home V8</param>
        /// <returns>Request item</returns>
        [OperationContract]
        [WebGet(UriTemplate = "{id}?languaje={languaje}&isV8={isV8}")]
        ItemObject GetObject(string id, string languaje, string isV8);

        /// <summary> Obtiene la URL de encuestas, para redireccionar al encuestador</summary>
        /// <returns>URL de encuestas</returns>
        [OperationContract]
        [WebGet(UriTemplate = "qssurvey")]
        string GetQsSurvey();

        /// <summary>Obtener solicitudes similares (incidentes o requerimientos)</summary>
        /// <param name="itemType">Identificador de tipo de respuesta</param>
        /// <param name="categoryId">Identificador de categoria de parametros del request buildCaseTextTableRequest (Optional)</param>
        /// <param name="ciId">Identificador del ci</param>
        /// <param name="projectId">Identificador de proyecto</param>
        /// <param name="serviceId">Identificador de servicio</param>
        /// <param name="filter">Caracteristicas por las cuales desea filtrar (subject, description)</param>
        /// <returns>Response con informaicón de lista de similares</returns>
        [OperationContract]
        [WebGet(UriTemplate = "{itemType}/similars/list?filter={filter}&category={categoryId}&ci={ciId}&project={projectId}&service={serviceId}")]
        GetSimilarItemsCommand.Response GetSimilarItems(string itemType, string categoryId, string ciId, string projectId, string serviceId, string filter);

        /// <summary>
        /// Obtener si un registro tiene una encuesta pendiente
        /// </summary>
        /// <param name="id">Identificador de item</param>
        /// <param name="itemType">Tipo de item</param>
        /// <returns>Si o no tiene pendiente</returns>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/{itemType}/hassurvey")]
        bool HasPendingSurvey(string id, string itemType);

        /// <summary>Metodo que valida si un un item tiene todos los servicios de ciclo de vida cumplidos</summary>
        /// <param name="id">Identificador de item</param>
        /// <returns>boolean que indica si se puede cerrar el item</returns>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/canClosed")]
        bool ItemCanClose(string id);

        /// <summary>
        /// Metodo que actualiza un item
        /// </summary>
        /// <param name="id">Identificador del item</param>
        /// <param name="itemType">Representa el tipo de item</param>
        /// <param name="item">Información del item</param>
        /// <returns>resultado de la adicción del item</returns>
        [OperationContract]
        [WebInvoke(Method = "PUT", UriTemplate = "{id}/{itemType}")]
        List<ResponseData> UpdateItem(string id, string itemType, GenericItem item);
    }
}

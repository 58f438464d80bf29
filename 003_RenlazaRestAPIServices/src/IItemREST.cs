using Renlaza.Application.Services.AdditionalFields;
using Renlaza.Application.Services.File;
using Renlaza.Application.Services.Interface;
using Renlaza.Application.Services.Item;
using Renlaza.Application.Services.Model;
using Renlaza.Application.Services.Project;
using Renlaza.Application.Services.Risk;
using System.IO;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Web;
using DeleteCommand = Renlaza.Application.Services.Item.DeleteCommand;

namespace Renlaza.Rest.API.Services
{
    /// <summary>
    /// Controlador para todos los verbos relacionado con el item
    /// </summary>
    [ServiceContract]
    public interface IItemREST
    {
        /// <summary>
        /// Añade un esfuerzo a un elemento
        /// </summary>
        /// <param name="id">identificador del elemento al cual le vamos a añadir el esfuerzo</param>
        /// <param name="request">Objeto con los datos necesarios</param>
        [OperationContract]
        [WebInvoke(Method = WebRequestMethods.Http.Post, UriTemplate = "{id}/effort")]
        AddEffortCommand.Response AddEffort(string id, AddEffortCommand.Request request);

        /// <summary>
        /// Añade un ítem
        /// </summary>
        /// <param name="request">Objeto con los datos necesarios</param>
        [OperationContract]
        [WebInvoke(Method = WebRequestMethods.Http.Post, UriTemplate = "")]
        AddCommand.Response AddItem(AddCommand.Request request);

        /// <summary>
        /// Añade una nota a un socitud para así registrar las diferentes acciones realizadas sobre la misma.
        /// </summary>
        /// <param name="id">Item Identifier</param>
        /// <param name="request">Objeto con los datos necesarios</param>
        [OperationContract]
        [WebInvoke(Method = WebRequestMethods.Http.Post, UriTemplate = "{id}/note")]
        Renlaza.Application.Services.Note.AddCommand.Response AddNote(string id, Renlaza.Application.Services.Note.AddCommand.Request request);

        /// <summary>
        /// Relacion una petición con un ítem determinado
        /// </summary>
        /// <param name="id">Identifier del CI al relacionar</param>
        /// <param name="request">Objeto con los datos necesarios</param>
        [OperationContract]
        [WebInvoke(Method = WebRequestMethods.Http.Post, UriTemplate = "{id}/relation")]
        AddRelationCommand.Response AddRelation(string id, AddRelationCommand.Request request);

        /// <summary>
        /// Añade una pregunta de tipo controles de riesgo a la petición
        /// </summary>
        /// <param name="id">Item Identifier</param>
        /// <param name="request">Objeto con los datos necesarios</param>
        [OperationContract]
        [WebInvoke(Method = WebRequestMethods.Http.Post, UriTemplate = "{id}/risk")]
        AddRiskCommand.Response AddRisk(string id, AddRiskCommand.Request request);

        /// <summary>
        /// Añade un voto a un elemento
        /// </summary>
        /// <param name="id">Item Identifier</param>
        /// <param name="request">Objeto con los datos necesarios</param>
        [OperationContract]
        [WebInvoke(Method = WebRequestMethods.Http.Post, UriTemplate = "{id}/vote")]
        AddVoteCommand.Response AddVote(string id, AddVoteCommand.Request request);

        /// <summary>
        /// Convierte de un tipo a otro
        /// </summary>
        /// <param name="id">Item Identifier</param>
        /// <param name="newItemType">Tipo de ítem al cual se desea convertir</param>
        [OperationContract]
        [WebInvoke(Method = WebRequestMethods.Http.Put, UriTemplate = "{id}/convert/{newItemType}")]
        ConvertCommand.Response Convert(string id,  string newItemType);

        /// <summary>
        /// Elimina un elemento
        /// </summary>
        /// <param name="id">Item Identifier</param>
        [OperationContract]
        [WebInvoke(Method = "DELETE", UriTemplate = "{id}")]
        DeleteCommand.Response DeleteItem(string id);

        /// <summary>
        /// Elimina una relación entre una peticicón y otro elemento
        /// </summary>
        /// <param name="id">Identificador del elemento</param>
        /// <param name="itemType">Tipo de elemento</param>
        /// <param name="relatedItemId">Identificador del elemento relacionado</param>
        /// <param name="relatedItemType">Tipo del elemento relacionado</param>
        /// <param name="relationTypeId">identificador de la relación a eliminar</param>
        /// <param name="isReverse">indica si la relación es reversa</param>
        /// <param name="isSolution">Indica si la relación es de tipo solución</param>
        [OperationContract]
        [WebInvoke(Method = "DELETE", UriTemplate = "{id}/{itemType}/{relatedItemId}/{relatedItemType}/relation/?relationTypeId={relationTypeId}&isReverse={isReverse}&isSolution={isSolution}")]
        DeleteRelationCommand.Response DeleteRelation(string id, string itemType, string relatedItemId, string relatedItemType,
            string relationTypeId, string isReverse, string isSolution);

        /// <summary>
        /// Evalúa los controles de riesgos registrados contra los impactos del servicio para obtener el nivel del riesgo
        /// </summary>
        /// <param name="id">Item Identifier</param>
        /// <param name="request">Objeto con los datos necesarios</param>
        /// <param name="language">Idioma</param>
        [OperationContract]
        [WebInvoke(Method = WebRequestMethods.Http.Post, UriTemplate = "{id}/risk/evaluate?language={language}")]
        EvaluateRiskCommand.Response EvaluateRisk(string id, EvaluateRiskCommand.Request request, string language);

        /// <summary>
        /// Exporta los ítems en el formato documento perteneciente a un proyecto
        /// </summary>
        /// <param name="id">Identifier del proyecto</param>
        /// <param name="language">Idioma</param>
        /// <param name="startDate">Fecha de inicio </param>
        /// <param name="endDate">Fecha de finalización</param>
        [OperationContract]
        [WebInvoke(Method = WebRequestMethods.Http.Get, UriTemplate = "project/{id}/export/document?language={language}&startDate={startDate}&endDate={endDate}")]
        void ExportDocument(string id, string language, string startDate, string endDate);

        /// <summary>
        /// Exporta los ítem en función a un proyecto y los filtros recibido
        /// </summary>
        /// <param name="request">Objeto con los datos necesarios</param>
        /// <param name="language">Idioma</param>
        [OperationContract]
        [WebInvoke(Method = WebRequestMethods.Http.Post, UriTemplate = "export/excel?language={language}")]
        Stream ExportExcel(ExportExcelCommand.Request request, string language);

        /// <summary>
        /// Obtiene el listado de ítems de foros activos para un padre en especifico
        /// </summary>
        /// <param name="id">Identificador del padre</param>
        /// <param name="relationTypeId">Relación  para buscar ítems</param>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/tasks/active?relationTypeId={relationTypeId}")]
        GetActiveTasksCommand.Response GetActiveTask(string id, string relationTypeId);

        /// <summary>
        /// Obtiene los campos adicionales asociados a un tipo de ítem y al modelo
        /// </summary>
        /// <param name="request">Objeto con los datos necesarios</param>
        [OperationContract]
        [WebInvoke(Method = WebRequestMethods.Http.Post, UriTemplate = "additionalfields")]
        GetAdditionalsFieldsCommand.Response GetAdditionalFields(GetAdditionalsFieldsCommand.Request request);

        /// <summary>
        /// Obtiene las categorías asociadas a un servicio según su tipo de ítem
        /// </summary>
        /// <param name="itemType">Tipo de ítem</param>
        /// <param name="serviceId">Identificador del servicio</param>
        /// <param name="dataType">Tipo de dato asociado a la categoría</param>
        /// <param name="parentId">Identificador del ítem </param>
        [OperationContract]
        [WebGet(UriTemplate = "{itemType}/services/{serviceId}/categories?dataType={dataType}&parentId={parentId}")]
        GetCategoryByServiceCommand.Response GetCategoriesByService(string itemType, string serviceId, string dataType, string parentId);

        /// <summary>
        /// Obtiene las relaciones de tipo "Causa" para relacionar al ítem
        /// </summary>
        /// <param name="itemType">Tipo de ítem</param>
        /// <param name="relatedItemType">Tipo de ítem relacionado</param>
        /// <param name="language">Idioma</param>
        [OperationContract]
        [WebGet(UriTemplate = "{itemType}/{relatedItemType}/relations/causes?language={language}")]
        GetCausesRelationCommand.Response GetCausesRelation(string itemType, string relatedItemType, string language);

        /// <summary>
        /// Obtiene los especialistas implicados en el comité de cambios de TI
        /// </summary>
        /// <param name="projectId">Identificador del proyecto</param>
        /// <param name="request">Objeto con los datos necesarios</param>
        [OperationContract]
        [WebInvoke(Method = WebRequestMethods.Http.Post, UriTemplate = "fsc/specialist/list?project={projectId}")]
        GetChangeFSCCommand.Response GetChangeFSC(string projectId, GetChangeFSCCommand.Request request);

        /// <summary>
        /// Obtiene los usuario implicados en el comité de cambios de TI
        /// </summary>
        /// <param name="projectId">Identificador del proyecto</param>
        /// <param name="request">Objeto con los datos necesarios</param>
        [OperationContract]
        [WebInvoke(Method = WebRequestMethods.Http.Post, UriTemplate = "fsc/customer/list?project={projectId}")]
        GetChangeFSCByUserCommand.Response GetChangeFSCByUser(string projectId, GetChangeFSCByUserCommand.Request request);

        /// <summary>
        /// Obtiene el conteo de ítems similares
        /// </summary>
        /// <param name="itemType">Tipo de ítem</param>
        /// <param name="categoryId">Identificador de la categoría</param>
        /// <param name="ciId">Identificador del CI</param>
        /// <param name="projectId">Identificador del proyecto</param>
        /// <param name="serviceId">Identificador del servicio</param>
        /// <param name="filter">tipo de ítem que identifica la relación</param>
        [OperationContract]
        [WebGet(UriTemplate = "{itemType}/similars/count?filter={filter}&category={categoryId}&ci={ciId}&project={projectId}&service={serviceId}")]
        GetCountSimilarItemsCommand.Response GetCountSimilar(string itemType, string categoryId, string ciId, string projectId,
            string serviceId, string filter);

        /// <summary>
        /// Obtiene la descripción del ítem
        /// </summary>
        /// <param name="id">Identificador del Item id</param>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/description")]
        GetDescriptionCommand.Response GetDescription(string id);

        /// <summary>
        /// Obtiene campos para filtrar ítem
        /// </summary>
        /// <param name="searchType">Tipo de busqueda</param>
        /// <param name="itemType">Tipo de ítem</param>
        /// <param name="projectId">Identificador del proyecto</param>
        [OperationContract]
        [WebGet(UriTemplate = "{searchType}/fields?itemType={itemType}&projectId={projectId}")]
        GetFieldsBySearchItemsCommand.Response GetFields(string searchType, string itemType, string projectId);

        /// <summary>
        /// Obtiene los campos para filtrar ítem de tipo lista
        /// </summary>
        /// <param name="fieldType">Tipo de dato que maneja el campo</param>
        /// <param name="fieldId">Identificador del campo a consultar</param>
        /// <param name="searchType">Tipo de busqueda</param>
        /// <param name="itemType">Tipo de ítem</param>
        /// <param name="projectId">Identificador del proyecto</param>
        [OperationContract]
        [WebGet(UriTemplate = "fieldList?fieldType={fieldType}&fieldId={fieldId}&searchType={searchType}&itemType={itemType}&projectId={projectId}")]
        GetFieldsListBySearchItemsCommand.Response GetFieldsList(string fieldType, string fieldId, string searchType, string itemType, string projectId);

        /// <summary>
        /// Obtiene el listado de archivos adjuntos para diferentes tipos de ítem
        /// </summary>
        /// <param name="id">Identificador del ítem</param>
        /// <param name="itemType">Tipo de ítem</param>
        /// <param name="uploadType">Tipo de adjunto</param>
        /// <param name="additionalFieldId">Identificador del archivo adjunto</param>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/files?itemType={itemType}&uploadType={uploadType}&additionalFieldId={additionalFieldId}")]
        GetFilesCommand.Response GetFiles(string id, string itemType, string uploadType, string additionalFieldId);

        /// <summary>
        /// Obtiene el listado de notas de un ítem
        /// </summary>
        /// <param name="id">Identificador del ítem</param>
        /// <param name="isClosed">Indica si el ítem se encuenta en un estado cerrado</param>
        /// <param name="consoleType">Tipo de consola donde se consulta el servicio</param>
        /// <param name="language">identificador de lenguaje</param>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/history/list?isClosed={isClosed}&consoleType={consoleType}&language={language}")]
        Renlaza.Application.Services.Note.GetCommand.Response GetHistory(string id, string isClosed, string consoleType, string language);

        /// <summary>
        /// Obtiene la lista de interfaces del campo tipo Incidente Principal
        /// </summary>
        /// <param name="language">Idioma</param>
        [OperationContract]
        [WebGet(UriTemplate = "majorproblem/interface?language={language}")]
        GetInterfacesMajorProblemCommand.Response GetInterfacesMajorProblem(string language);

        /// <summary>
        /// Obtiene el ítem según otro ítem
        /// </summary>
        /// <param name="id">Identifier</param>
        /// <param name="itemType">Tipo de ítem a necesitar la información</param>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/{itemType}/template")]
        GetItemFromAnotherItemCommand.Response GetItemFromAnotherItem(string id, string itemType);

        /// <summary>
        /// Obtiene un ítem a partir de un evento
        /// </summary>
        /// <param name="eventId">Identificador del evento</param>
        [OperationContract]
        [WebGet(UriTemplate = "event/{eventId}")]
        GetItemFromEventCommand.Response GetItemFromEvent(string eventId);

        /// <summary>
        /// Obtiene un ítem a partir de una plantilla
        /// </summary>
        /// <param name="templateId">Identificador de la plantilla</param>
        [OperationContract]
        [WebGet(UriTemplate = "template/{templateId}")]
        GetItemFromTemplateCommand.Response GetItemFromTemplate(string templateId);

        /// <summary>
        /// Obtiene el listado de ítems a partir de los filtros
        /// </summary>
        /// <param name="request">Objeto con los datos necesarios</param>
        [OperationContract]
        [WebInvoke(Method = WebRequestMethods.Http.Post, UriTemplate = "list")]
        GetItemsCommand.Response GetItems(GetItemsCommand.Request request);

        /// <summary>
        /// Obtiene el listado de ítems a partir de los filtros
        /// </summary>
        /// <param name="itemType">Tipo de ítem</param>
        /// <param name="projectId">Identificador del proyecto</param>
        /// <param name="request">Objeto con los datos necesarios</param>
        [OperationContract]
        [WebInvoke(Method = WebRequestMethods.Http.Post, UriTemplate = "project/{projectId}/{itemtype}/list")]
        GetItemsByClientCommand.Response GetItemsByClient(string itemType, string projectId, GetItemsByClientCommand.Request request);

        /// <summary>
        /// Obtiene los tipos de ítem relacionable a partir de la petición de tipo incidente respecto del tipo de consola
        /// </summary>
        /// <param name="itemType">Tipo de ítem</param>
        /// <param name="relatedType">Tipo de ítem relacionado</param>
        /// <param name="language">Idioma</param>
        [OperationContract]
        [WebGet(UriTemplate = "{itemType}/relate/type/list?relatedType={relatedType}&language={language}")]
        GetItemTypeToRelateCommand.Response GetItemTypeToRelated(string itemType, string relatedType, string language);

        /// <summary>
        /// Obtiene el listado de ítem de tipo Licencias
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "types/licenses")]
        GetTypesCommand.Response GetLicensesTypes();

        /// <summary>
        /// Obtiene la plantilla de Correo a partir de un modelo y tipo de ítem
        /// </summary>
        /// <param name="itemType">Tipo de ítem</param>
        /// <param name="modelId">Identificador del modelo</param>
        [OperationContract]
        [WebGet(UriTemplate = "type/{itemType}/model/{modelId}/mail/templates")]
        GetMailTemplatesCommand.Response GetMailTemplates(string itemType, string modelId);

        /// <summary>
        /// Obtiene el modelo asociado a la categoría
        /// </summary>
        /// <param name="itemType">Tipo de ítem</param>
        /// <param name="categoryId">Identifcador de la categoría</param>
        [OperationContract]
        [WebGet(UriTemplate = "{itemType}/categories/{categoryId}/model")]
        GetModelByCategoryCommand.Response GetModelByCategory(string itemType, string categoryId);

        /// <summary>
        /// Obtiene la información básica de un ítem
        /// </summary>
        /// <param name="id">Identificador del ítem</param>
        /// <param name="language">Idioma</param>
        [OperationContract]
        [WebGet(UriTemplate = "{id}?language={language}")]
        Renlaza.Application.Services.Entities.ItemObject GetObject(string id, string language);

        /// <summary>
        /// Obtiene los operandos
        /// </summary>
        /// <param name="searchFieldType">Tipo de dato del campo</param>
        [OperationContract]
        [WebGet(UriTemplate = "operators?searchFieldType={searchFieldType}")]
        GetOperatorsBySearchItemsCommand.Response GetOperators(string searchFieldType);

        /// <summary>
        /// Obtiene el listado de los votos anterios
        /// </summary>
        /// <param name="id">Identificador del ítem</param>
        /// <param name="itemType">Tipo de ítem</param>
        /// <param name="isClosed">Indica si esta en un estado normal o cerrado</param>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/{itemType}/vote/process/previous?isClosed={isClosed}")]
        GetPreviousProcessVotingCommand.Response GetPreviousVotingProcess(string id, string itemType, string isClosed);

        /// <summary>
        /// Obtiene el progreso
        /// </summary>
        /// <param name="id">Identificador del ítem</param>
        /// <param name="modelId">Identificador del modelo</param>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/modelId/{modelId}/progres")]
        GetProgressCommand.Response GetProgress(string id, string modelId);

        /// <summary>
        /// Obtiene los motivos de replanificación
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "reassignmentreasons")]
        GetReassignmentReasonsCommand.Response GetReassignmentReasons();

        /// <summary>
        /// Obtiene la información relacionada con el ítem actual contra otros ítems
        /// </summary>
        /// <param name="id">Id del ítem</param>
        /// <param name="itemType">Tipo del ítem</param>
        /// <param name="repository">Origen del ítem</param>
        /// <param name="language">Idioma</param>
        /// <param name="request">Objeto con los datos necesarios</param>
        [OperationContract]
        [WebInvoke(Method = WebRequestMethods.Http.Post, UriTemplate = "{id}/type/{itemType}/relations/list?repository={repository}&language={language}")]
        GetRelationsCommand.Response GetRelations(string id, string itemType, string repository, string language,
            GetRelationsCommand.Request request);

        /// <summary>
        /// Obtiene los responsables asocados al ítem
        /// </summary>
        /// <remarks>
        /// Para peticiones obtiene el usuario responsable, si no hay usuario, entonces se obtiene el grupo de soluciones
        /// Para Problema se obtiene el usuario especialista:
        /// Para cambios se obtiene el Iniciador, el aprovador técnico, el administrador del cambio y gestor de cambios
        /// Para Diligenciamiento, se obtiene el responsable de la tarea 
        /// </remarks>
        /// <param name="id">Identificador del ítem</param>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/responsible")]
        GetResponsibleCommand.Response GetResponsible(string id);

        /// <summary>
        /// Obtiene el listado de respuestas para la evaluación de control de riesgo
        /// </summary>
        /// <param name="id">Identificador del ítem</param>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/risk/answers")]
        GetRiskAnswerCommand.Response GetRiskAnswer(string id);

        /// <summary>
        /// Obtiene los ítems similiares
        /// </summary>
        /// <param name="request">Objeto con los datos necesarios</param>
        /// <param name="itemType">Tipo de ítem</param>
        /// <param name="categoryId">Identificador de la categoría del ítem</param>
        /// <param name="ciId">Identificador del CI del ítem</param>
        /// <param name="projectId">Identificador del proyecto del ítem</param>
        /// <param name="serviceId">Identificador del servicio del ítem</param>
        /// <param name="filter">tipo de ítem que identifica la relación</param>
        [OperationContract]
        [WebInvoke(Method = WebRequestMethods.Http.Post, UriTemplate = "{itemType}/similars/list?filter={filter}&category={categoryId}&ci={ciId}&project={projectId}&service={serviceId}")]
        GetSimilarItemsCommand.Response GetSimilarItems(GetSimilarItemsCommand.Request request, string itemType, string categoryId,
            string ciId, string projectId, string serviceId, string filter);

        /// <summary>
        /// Obtiene el estado actual del ítem
        /// </summary>
        /// <param name="id">Identificador del ítem</param>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/state")]
        GetStateCommand.Response GetState(string id);

        /// <summary>
        /// Obtiene los estados a partir de un filtro de proyecto, tipo de ítem y indice el cual se obtiene al segundo nivel
        /// </summary>
        /// <param name="request">Objeto con los datos necesarios</param>
        /// <param name="language">Identificador del lenguaje</param>
        [OperationContract]
        [WebInvoke(Method = WebRequestMethods.Http.Post, UriTemplate = "states?language={language}")]
        GetStatesCommand.Response GetStates(GetStatesCommand.Request request, string language);

        /// <summary>
        /// Obtiene las encuestas asociadas a la petición y al modelo según el estado actual
        /// </summary>
        /// <remarks>
        /// Si la petición es nueva obtiene la encuesta de la categoría o en su defecto la encuesta del proyecto
        /// Si la petición esta en un estado diferente obtiene la encuesta del estado del modelo del incidente
        /// </remarks>
        /// <param name="id">Item Identifier</param>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/surveys")]
        GetSurveysCommand.Response GetSurveys(string id);

        /// <summary>
        /// Obtiene la información de una plantilla
        /// </summary>
        /// <param name="templateId">Identificador de la plantilla</param>
        /// <param name="language">Identificador del lenguaje</param>
        [OperationContract]
        [WebGet(UriTemplate = "template/{templateId}/detail?language={language}")]
        Renlaza.Application.Services.Template.GetObjectCommand.Response GetTemplate(string templateId, string language);

        /// <summary>
        /// Obtiene las plantillas a partir del tipo de ítem y los el proyecto actual
        /// </summary>
        /// <param name="itemType">Tipo de ítem</param>
        /// <param name="projectId">Identificador del proyecto</param>
        [OperationContract]
        [WebGet(UriTemplate = "{itemType}/projects/{projectId}/templates")]
        GetTemplatesCommand.Response GetTemplates(string itemType, string projectId);

        /// <summary>
        /// Obtiene los tiempos SLA del ítem enviado
        /// </summary>
        /// <param name="id">Identificador del ítem</param>
        /// <param name="itemType">Tipo de ítem</param>
        /// <param name="isClosed">Indica si esta en un estado normal o cerrado</param>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/{itemType}/slas?isClosed={isClosed}")]
        GetTimesSlaCommand.Response GetTimesSla(string id, string itemType, string isClosed);

        /// <summary>
        /// Obtiene el proceso de votación actual
        /// </summary>
        /// <param name="id">identificador del ítem</param>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/vote/process/actual")]
        GetProcessVotingCommand.Response GetVotingProcess(string id);

        /// <summary>
        /// Valida si el ítem posee tareas pendientes en el estado enviado
        /// </summary>
        /// <param name="id">identificador del ítem</param>
        /// <param name="stateId">Id del estado a consutar</param>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/task/haspending?state={stateId}")]
        HasPendingTaskCommand.Response HasPendingTask(string id, string stateId);

        /// <summary>
        /// Indica si el ítem tiene encuestas respondidas
        /// </summary>
        /// <param name="id">identificador del ítem</param>
        /// <param name="itemType">Tipo de ítem</param>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/{itemType}/surveys/answered")]
        HasSurveyCommand.Response HasSurvey(string id, string itemType);

        /// <summary>
        /// Obtiene el listado de ítem del grid de visualización para gestion rapida
        /// </summary>
        /// <param name="request">Objeto con los datos necesarios</param>
        /// <param name="language">lenguaje</param>
        [OperationContract]
        [WebInvoke(Method = WebRequestMethods.Http.Post, UriTemplate = "quickmanagement/list?language={language}")]
        ItemsQuickManagementCommand.Response ItemsQuickManagement(ItemsQuickManagementCommand.Request request, string language);

        /// <summary>
        /// Abre un ítem, sin necesidad de una actualización
        /// </summary>
        /// <param name="id">Identificador del ítem</param>
        [OperationContract]
        [WebInvoke(Method = WebRequestMethods.Http.Put, UriTemplate = "{id}/open")]
        OpenItemCommand.Response OpenItem(string id);

        /// <summary>
        /// Replanifica un ítem   
        /// </summary>
        /// <param name="request">Objeto con los datos necesarios</param>
        [OperationContract]
        [WebInvoke(Method = WebRequestMethods.Http.Put, UriTemplate = "reassignment")]
        ReassignmentItemCommand.Response ReassigmentItem(ReassignmentItemCommand.Request request);

        /// <summary>
        /// Lista de items a partir de los filtros por columnas
        /// </summary>
        /// <param name="request">Objeto con los datos necesarios</param>
        /// <param name="language">Idioma</param>
        [OperationContract]
        [WebInvoke(Method = WebRequestMethods.Http.Post, UriTemplate = "search?language={language}")]
        SearchInColumnCommand.Response SearchInColumn(SearchInColumnCommand.Request request, string language);

        /// <summary>
        /// Obtiene los items para realizar una relacion
        /// </summary>
        /// <param name="id">Identificador del ítem</param>
        /// <param name="itemType">Tipo de ítem</param>
        /// <param name="relatedItemType">Tipo del ítem relacionado</param>
        /// <param name="relationTypeId">identificador del tipo de relación</param>
        /// <param name="projectId">Identificador del proyecto</param>
        /// <param name="criteria">criterio de busqueda</param>
        [OperationContract]
        [WebGet(UriTemplate = "{itemType}/{id}/search?relatedItemType={relatedItemType}&relationTypeId={relationTypeId}&projectId={projectId}&criteria={criteria}")]
        SearchItemsCommand.Response SearchItemsToRelation(string id, string itemType, string relatedItemType, string relationTypeId, 
            string projectId, string criteria);

        /// <summary>
        /// Lista de items a partir de los filtros
        /// </summary>
        /// <param name="request">Objeto con los datos necesarios</param>
        /// <param name="language">Idioma</param>
        [OperationContract]
        [WebInvoke(Method = WebRequestMethods.Http.Post, UriTemplate = "quickmanagement/search?language={language}")]
        SearchQuickManagementCommand.Response SearchQuickManagement(SearchQuickManagementCommand.Request request, string language);

        /// <summary>
        /// Actualiza un ítem de cualquier tipo
        /// </summary>
        /// <param name="id">Item Identifier</param>
        /// <param name="request">Objeto con los datos necesarios</param>
        [OperationContract]
        [WebInvoke(Method = WebRequestMethods.Http.Put, UriTemplate = "{id}")]
        UpdateCommand.Response UpdateItem(string id, UpdateCommand.Request request);
    }
}

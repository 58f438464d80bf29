using System;

namespace Renlaza.Rest.API.Services.Constants
{
    /// <summary>
    /// Clase que Representa los métodos para la interface IRest.
    /// </summary>
    public static class Method
    {
        /// <summary>
        /// Método para la creación de sessión
        /// </summary>
        public const string CreateToken = "CreateToken";

        /// <summary>
        /// Método de cierre de sesión
        /// </summary>
        public const string CloseSession = "CloseSession";

        /// <summary>
        /// Operador de comparación
        /// </summary>
        public const string GetOperators = "GetOperators";

        /// <summary>
        /// Nombre del metodo para obtener las columnas
        /// </summary>
        public const string GetColumns = "GetColumns";

        /// <summary>
        /// Metodo para buscar en una columna
        /// </summary>
        public const string SearchInColumn = "SearchInColumn";

        /// <summary>
        /// Nombre del método Create
        /// </summary>
        public const string Create = "Create";

        /// <summary>
        /// Nombre del Método GetVersion
        /// </summary>
        public const string GetVersion = "GetVersion";

        /// <summary>
        /// Nombre del método para obtener las estadísticas de los ítems
        /// </summary>
        public const string GetItemsCount = "GetItemsCount";

        /// <summary>
        /// Nombre del método para obtener la cantidad de ítems por grouping
        /// </summary>
        public const string GetItemsCountBanner = "GetItemsCountBanner";

        /// <summary>
        /// Nombre del método para obtener las métricas
        /// </summary>
        public const string Metric = "Metric";

        /// <summary>
        /// Nombre del Método GetSpecialist
        /// </summary>
        public const string GetSpecialist = "GetSpecialist";

        /// <summary>
        /// Nombre del Método GetSpecialists
        /// </summary>
        public const string GetSpecialists = "GetSpecialists";

        /// <summary>
        /// Nombre del Método GetSpecialistsByProyect
        /// </summary>
        public const string GetSpecialistsByProyect = "GetSpecialistsByProyect";

        /// <summary>
        /// Nombre del Método GetSpecialistReassignment
        /// </summary>
        public const string GetSpecialistReassignment = "GetSpecialistReassignment";

        /// <summary>
        /// Nombre del método para obtener los items
        /// </summary>
        public const string GetItems = "GetItems";

        /// <summary>
        /// Nombre del método para obtener un listado
        /// </summary>
        public const string GetList = "GetList";

        /// <summary>
        /// Nombre del método de conversión de un tipo a otro
        /// </summary>
        public const string Convert = "Convert";

        /// <summary>
        /// Nombre del método para obtener los grupos.
        /// </summary>
        public const string GetGroups = "GetGroups";

        /// <summary>
        /// Nombre del método para obtener los grupos por perfil
        /// </summary>
        public const string GetGroupsByProfile = "GetGroupsByProfile";

        /// <summary>
        /// Nombre del método para obtener los perfiles
        /// </summary>
        public const string GetProfiles = "GetProfiles";

        /// <summary>
        /// Nombre del método para obtener los permisos
        /// </summary>
        public const string GetPermissions = "GetPermissions";

        /// <summary>
        /// Nombre del Método GetServices
        /// </summary>
        public const string GetServices = "GetServices";

        /// <summary>
        /// Nombre del Método GetServicesByUser
        /// </summary>
        public const string GetServicesByUser = "GetServicesByUser";

        /// <summary>
        /// Nombre del método para ejecutar la busqueda de servicios
        /// </summary>
        public const string SearchService = "SearchService";

        /// <summary>
        /// Nombre del Método GetSla
        /// </summary>
        public const string GetSla = "GetSla";

        /// <summary>
        /// Nombre del Método GetTimesSla
        /// </summary>
        public const string GetTimesSla = "GetTimesSla";

        /// <summary>
        /// Nombre del Método GetOla
        /// </summary>
        public const string GetOla = "GetOla";

        /// <summary>
        /// Nombre del Método GetSlaRelation
        /// </summary>
        public const string GetSlaRelation = "GetSlaRelation";

        /// <summary>
        /// Nombre del método para actualizar un ítem.
        /// </summary>
        public const string UpdateItem = "UpdateItem";

        /// <summary>
        /// Nombre del metodo para actualizar un usuario
        /// </summary>
        public const string UpdateUser = "UpdateUser";

        /// <summary>
        /// Nombre del Metodo para adicionar un usuario
        /// </summary>
        public const string AddUser = "AddUser";

        /// <summary>
        /// Nombre del Metodo para adicionar un item
        /// </summary>
        public const string AddItem = "AddItem";

        /// <summary>
        /// Nombre del Metodo para clonar un CI
        /// </summary>
        public const string CloneCi = "CloneCi";

        /// <summary>
        /// Nombre del Metodo para adicionar una nota
        /// </summary>
        public const string AddNote = "AddNote";

        /// <summary>
        /// Nombre del método para eliminar un ítem.
        /// </summary>
        public const string DeleteItem = "DeleteItem";

        /// <summary>
        /// Nombre del método para eliminar temporales
        /// </summary>
        public const string DeleteTemporary = "DeleteTemporary";

        /// <summary>
        /// Nombre del método para obtener los CIs.
        /// </summary>
        public const string GetCis = "GetCis";

        /// <summary>
        /// Nombre del método para obtener el impacto
        /// </summary>
        public const string GetImpact = "GetImpact";

        /// <summary>
        /// Nombre del método para obtener un valor a partir del impacto y la urgencia
        /// </summary>
        public const string GetFromImpactAndUrgency = "GetFromImpactAndUrgency";

        /// <summary>
        /// Nombre del método para adicionar un voto
        /// </summary>
        public const string AddVote = "AddVote";

        /// <summary>
        /// Nombre del método para abrir la carpeta de un ítem
        /// </summary>
        public const string OpenItem = "OpenItem";

        /// <summary>
        /// Nombre del método para abrir la carpeta de un artículo
        /// </summary>
        public const string OpenArticle = "OpenArticle";

        /// <summary>
        /// Nombre del método para abrir la carpeta de un ci
        /// </summary>
        public const string OpenCi = "OpenCi";

        /// <summary>
        /// Nombre del método para abrir la carpeta de un evento
        /// </summary>
        public const string OpenEvent = "OpenEvent";

        /// <summary>
        /// Metodo para obtener la configuración GraphUrl
        /// </summary>
        public const string GetGraphURL = "GetGraphURL";

        /// <summary>
        /// Metodo para obtener la configuración AdminUrl
        /// </summary>
        public const string GetAdminUrl = "GetAdminUrl";

        /// <summary>
        /// Metodo para obtener la configuración Setting
        /// </summary>
        public const string GetAsmsSetting = "GetAsmsSetting";

        /// <summary>
        /// Metodo para obtener la configuración QR
        /// </summary>
        public const string GetQR = "GetQR";

        /// <summary>
        /// Nombre del método que retorna los grupos según el estado y si tiene permiso 
        /// sobre esos ítems
        /// </summary>
        public const string GetGroupsByState = "GetGroupsByState";

        /// <summary>
        /// Nombre del Metodo para obtener un ítem a partir de otro ítem
        /// </summary>
        public const string GetItemFromAnotherItem = "GetItemFromAnotherItem";

        /// <summary>
        /// Nombre del Método para reasignar un ítem
        /// </summary>
        public const string ReassigmentItem = "ReassigmentItem";

        /// <summary>
        /// Nombre del Método para eliminar una plantilla
        /// </summary>
        public const string DeleteTemplate = "DeleteTemplate";

        /// <summary>
        /// Nombre del Método para actualizar una plantilla
        /// </summary>
        public const string UpdateTemplate = "UpdateTemplate";

        /// <summary>
        /// Nombre metodo que retorna los tipos de items asociados a la plantilla
        /// </summary>
        public const string GetItemTypeToRelated = "GetItemTypeToRelated";

        /// <summary>
        /// Nombre del Metodo que elimina un archivo
        /// </summary>
        public const string DeleteFile = "DeleteFile";

        /// <summary>
        /// Nombre Metodo que carga un item asociado a una :plantilla
        /// </summary>
        public const string GetItemFromTemplate = "GetItemFromTemplate";

        /// <summary>
        /// Nombre Metodo que carga un item a partir de un evento
        /// </summary>
        public const string GetItemFromEvent = "GetItemFromEvent";

        /// <summary>
        /// Nombre del metodo para guardar una plantilla
        /// </summary>
        public const string AddTemplate = "AddTemplate";

        /// <summary>
        /// Nombre Metodo para obtener :plantillas
        /// </summary>
        public const string GetTemplates = "GetTemplates";

        /// <summary>
        /// Nombre Metodo Obtener :Proyectos
        /// </summary>
        public const string GetProjects = "GetProjects";

        /// <summary>
        /// Metodo que indica que se creo el token para recuperacion de password
        /// </summary>
        public const string RecoveryPassword = "RecoveryPassword";

        /// <summary>
        /// Nombre del Metodo que retorna :estados
        /// </summary>
        public const string GetStates = "GetStates";

        /// <summary>
        /// Método que retorna los estados de acuerdo a la :categoria
        /// </summary>
        public const string GetStatesByCategory = "GetStatesByCategory";

        /// <summary>
        /// Metodo que retorna :estados
        /// </summary>
        public const string GetStatesByModel = "GetStatesByModel";

        /// <summary>
        /// Nombre del Metodo que asocia un usuario
        /// </summary>
        public const string AssociateUser = "AssociateUser";

        /// <summary>
        /// Nombre del Metodo que obtiene los usuarios asociados
        /// </summary>
        public const string GetAssociateUsers = "GetAssociateUsers";

        /// <summary>
        /// Nombre del Metodo que desasocia un usuario
        /// </summary>
        public const string DisassociateUser = "DisassociateUser";

        /// <summary>
        /// Nombre del metodo que adiciona un evento
        /// </summary>
        public const string AddEvent = "AddEvent";

        /// <summary>
        /// Nombre del Metodo que obtiene los datos
        /// </summary>
        public const string GetData = "GetData";

        /// <summary>
        /// Nombre del Metodo que edita un evento
        /// </summary>
        public const string UpdateEvent = "UpdateEvent";

        /// <summary>
        /// Nombre del Metodo que elimina un evento de item
        /// </summary>
        public const string DeleteEvent = "DeleteEvent";

        /// <summary>
        /// Nombre del método para consultar las relacionadas con un ítem.
        /// </summary>
        public const string GetRelations = "GetRelations";

        /// <summary>
        /// Nombre del método para obtener las causas de relación.
        /// </summary>
        public const string GetCausesOfRelation = "GetCausesOfRelation";

        /// <summary>
        /// Nombre del método para obtener las causas de una relación.
        /// </summary>
        public const string GetCausesRelation = "GetCausesRelation";

        /// <summary>
        /// Nombre del método para obtener los items similares de un ítem.
        /// </summary>
        public const string GetSimilarItems = "GetSimilarItems";

        /// <summary>
        /// Nombre del método para obtener el conteo de items similares de un ítem.
        /// </summary>
        public const string GetCountSimilar = "GetCountSimilar";

        /// <summary>
        /// Nombre del método para adicionar una relacionada con un ítem.
        /// </summary>
        public const string AddRelation = "AddRelation";

        /// <summary>
        /// Nombre del método para eliminar una relacionada con un ítem.
        /// </summary>
        public const string DeleteRelation = "DeleteRelation";

        /// <summary>
        /// Nombre del método para buscar items a relacionar con otro ítem.
        /// </summary>
        public const string SearchItemsToRelation = "SearchItemsToRelation";

        /// <summary>
        /// Metodo para buscar usuarios
        /// </summary>
        public const string SearchUsers = "SearchUsers";

        /// <summary>
        /// Nombre del Método GetMailTemplates
        /// </summary>
        public const string GetMailTemplates = "GetMailTemplates";

        /// <summary>
        /// Nombre del Método para ejecutar SendMail
        /// </summary>
        public const string SendMail = "SendMail";

        /// <summary>
        /// Metodo que obtiene el objeto MailTemplate
        /// </summary>
        public const string GetMailTemplateObject = "GetMailTemplateObject";

        /// <summary>
        /// Nombre del Metodo que retorna un estado específico ITEM
        /// </summary>
        public const string GetState = "GetState";

        /// <summary>
        /// Método que agrega un ítem relacionado
        /// </summary>
        public const string AddRelatedItem = "AddRelatedItem";

        /// <summary>
        /// Método que elimina un ítem relacionado
        /// </summary>
        public const string DeleteRelatedItem = "DeleteRelatedItem";

        /// <summary>
        /// Metodo que retorna las :vistas
        /// </summary>
        public const string GetViews = "GetViews";

        /// <summary>
        /// Metodo que reemplaza el texto
        /// </summary>
        public const string ReplaceText = "ReplaceText";

        /// <summary>
        /// Metodo que obtiene las cuentas para el :soporte
        /// </summary>
        public const string SearchAccountingSupport = "SearchAccountingSupport";

        /// <summary>
        /// Nombre del método para obtener todos los items mediante la busqueda rapida
        /// </summary>
        public const string ItemsQuickManagement = "ItemsQuickManagement";

        /// <summary>
        /// Nombre del método para busqueda de items mediante la búsqueda rapida
        /// </summary>
        public const string SearchQuickManagement = "SearchQuickManagement";

        /// <summary>
        /// Nombre del metodo que obtiene el progreso
        /// </summary>
        public const string GetProgress = "GetProgress";

        /// <summary>
        /// Nombre del Método para adicionar un CI
        /// </summary>
        public const string AddCi = "AddCi";

        /// <summary>
        /// Nombre del Método para actualizar un CI
        /// </summary>
        public const string UpdateCi = "UpdateCi";

        /// <summary>
        /// Nombre del Método para activar un CI
        /// </summary>
        public const string ActiveCi = "ActiveCi";

        /// <summary>
        /// Nombre del Método para inactivar un CI
        /// </summary>
        public const string InactiveCi = "InactiveCi";

        /// <summary>
        /// Metodo para eliminar un CI.
        /// </summary>
        public const string DeleteCi = "DeleteCi";

        /// <summary>
        /// Metodo para obtener los campos adicionales.
        /// </summary>
        public const string GetAdditionalFields = "GetAdditionalFields";

        /// <summary>
        /// Nombre del Método que adiciona un componente
        /// </summary>
        public const string AddComponent = "AddComponent";

        /// <summary>
        /// Nombre del Método que actualiza un componente
        /// </summary>
        public const string UpdateComponent = "UpdateComponent";

        /// <summary>
        /// Nombre del Método que elimina un componente
        /// </summary>
        public const string DeleteComponent = "DeleteComponent";

        /// <summary>
        /// Nombre del Método que obtiene un componente
        /// </summary>
        public const string GetComponents = "GetComponents";

        /// <summary>
        /// Nombre del Método que obtiene la depreciación
        /// </summary>
        public const string GetDepreciation = "GetDepreciation";

        /// <summary>
        /// Nombre del método que busca CIS en una solucion para el procesamiento de la misma.
        /// </summary>
        public const string SearchCi = "SearchCi";

        /// <summary>
        /// Metodo que obtiene el history de un citem
        /// </summary>
        public const string GetHistory = "GetHistory";
        /// <summary>
        /// Nombre del Metodo que adiciona una tarea a un ítem
        /// </summary>
        public const string AddTask = "AddTask";

        /// <summary>
        /// Nombre del Metodo que elimina una tarea
        /// </summary>
        public const string DeleteTask = "DeleteTask";

        /// <summary>
        /// Nombre del Metodo que actualiza una tarea
        /// </summary>
        public const string UpdateTask = "UpdateTask";

        /// <summary>
        /// Nombre del Metodo que adiciona un esfuerzo
        /// </summary>
        public const string AddEffort = "AddEffort";

        /// <summary>
        /// Nombre del Metodo que obtiene el detalle
        /// </summary>
        public const string GetDetail = "GetDetail";

        /// <summary>
        /// Nombre del Método para obtener una tarea
        /// </summary>
        public const string GetTask = "GetTask";

        /// <summary>
        /// Nombre del Método para obtener las tareas asociadas a un item
        /// </summary>
        public const string GetTasks = "GetTasks";

        /// <summary>
        /// Nombre del Método para obtener los tipo de costo de parque tecnologico admin
        /// </summary>
        public const string GetCostModels = "GetCostModels";

        /// <summary>
        /// Nombre del Método para obtener los tipos de cuenta disponibles para mantenimiento de items
        /// </summary>
        public const string GetTypes = "GetTypes";

        /// <summary>
        /// Nombre del Método para obtener el catálogo
        /// </summary>
        public const string GetCatalog = "GetCatalog";

        /// <summary>
        /// Nombre del Método para obtener los proveedores
        /// </summary>
        public const string GetProviders = "GetProviders";

        /// <summary>
        /// Nombre del Método para obtener la unidad de costo de parque tecnologico admin
        /// </summary>
        public const string GetUnits = "GetUnits";

        /// <summary>
        /// Nombre del Método para obtener la empresa de parque tecnologico admin
        /// </summary>
        public const string GetCompanies = "GetCompanies";

        /// <summary>
        /// Nombre del Método para adicionar una empresa
        /// </summary>
        public const string AddCompany = "AddCompany";

        /// <summary>
        /// Nombre del Método para actualizar una empresa
        /// </summary>
        public const string UpdateCompany = "UpdateCompany";

        /// <summary>
        /// Nombre del Método para obtener los centros de costo
        /// </summary>
        public const string GetCostCenters = "GetCostCenters";

        /// <summary>
        /// Nombre del Método para obtener las marcas
        /// </summary>
        public const string GetBrand = "GetBrand";

        /// <summary>
        /// Nombre del Método para obtener los tipos de licencia
        /// </summary>
        public const string GetLicensesTypes = "GetLicensesTypes";

        /// <summary>
        /// Nombre del Método para obtener la descripción
        /// </summary>
        public const string GetDescription = "GetDescription";

        /// <summary>
        /// Nombre del Método para obtener los usuarios de un grupo
        /// </summary>
        public const string GetUsersByGroup = "GetUsersByGroup";

        /// <summary>
        /// Nombre del Método para obtener los modelos
        /// </summary>
        public const string GetModels = "GetModels";

        /// <summary>
        /// Nombre del Método para obtener una plantilla específica
        /// </summary>
        public const string GetTemplate = "GetTemplate";

        /// <summary>
        /// Nombre del Método para obtener la plantilla del chat
        /// </summary>
        public const string GetTemplateChat = "GetTemplateChat";

        /// <summary>
        /// Nombre del Método para obtener si el item tiene encuestas asociadas.
        /// </summary>
        public const string HasSurvey = "HasSurvey";

        /// <summary>
        /// Nombre del Método para obtener los articulos de un item
        /// </summary>
        public const string GetArticles = "GetArticles";

        /// <summary>
        /// Nombre del Método para obtener los articulos mas usados.
        /// </summary>
        public const string GetTopArticles = "GetTopArticles";

        /// <summary>
        /// Nombre del Método para obtener los articulos relacionados.
        /// </summary>
        public const string GetRelatedArticles = "GetRelatedArticles";

        /// <summary>
        /// Nombre del Método para adicionar un articulo.
        /// </summary>
        public const string AddArticle = "AddArticle";

        /// <summary>
        /// Nombre del Método para actualizar un articulo.
        /// </summary>
        public const string UpdateArticle = "UpdateArticle";

        /// <summary>
        /// Nombre del Método para eliminar un articulo.
        /// </summary>
        public const string DeleteArticle = "DeleteArticle";

        /// <summary>
        /// Nombre del método para buscar articulos por palabra clave
        /// </summary>
        public const string SearchArticle = "SearchArticle";

        /// <summary>
        /// Nombre del Método GetServeritys
        /// </summary>
        public const string GetServeritys = "GetServeritys";

        /// <summary>
        /// Nombre del Método GetCategories
        /// </summary>
        public const string GetCategories = "GetCategories";

        /// <summary>
        /// Nombre del Método GetModelByCategory
        /// </summary>
        public const string GetModelByCategory = "GetModelByCategory";

        /// <summary>
        /// Nombre del el Método GetCategoryByItemType
        /// </summary>
        public const string GetCategoryByItemType = "GetCategoryByItemType";

        /// <summary>
        /// Nombre del Método GetSurveys
        /// </summary>
        public const string GetSurveys = "GetSurveys";

        /// <summary>
        /// Nombre del Método GetReassignmentReasons
        /// </summary>
        public const string GetReassignmentReasons = "GetReassignmentReasons";

        /// <summary>
        /// Nombre del Método GetReasons
        /// </summary>
        public const string GetReasons = "GetReasons";

        /// <summary>
        /// Nombre del Método GetReasonsByState
        /// </summary>
        public const string GetReasonsByState = "GetReasonsByState";

        /// <summary>
        /// Nombre del Método GetResponsible
        /// </summary>
        public const string GetResponsible = "GetResponsible";

        /// <summary>
        /// Nombre del Método GetHierarchy
        /// </summary>
        public const string GetHierarchy = "GetHierarchy";

        /// <summary>
        /// Nombre del Método GanttList
        /// </summary>
        public const string GanttList = "GanttList";

        /// <summary>
        /// Nombre del Método ExportDocument
        /// </summary>
        public const string ExportDocument = "ExportDocument";

        /// <summary>
        /// Nombre del Método ExportExcel
        /// </summary>
        public const string ExportExcel = "ExportExcel";

        /// <summary>
        /// Nombre del Método GanttStateList
        /// </summary>
        public const string GanttStateList = "GanttStateList";

        /// <summary>
        /// Nombre del Método GanttListByState
        /// </summary>
        public const string GanttListByState = "GanttListByState";

        /// <summary>
        /// Nombre del Método GanttSearchList
        /// </summary>
        public const string GanttSearchList = "GanttSearchList";

        /// <summary>
        /// Nombre del Método GanttTaskDependency
        /// </summary>
        public const string GanttTaskDependency = "GanttTaskDependency";

        /// <summary>
        /// Metodo que obtiene el valor de unos parametros en específico
        /// </summary>
        public const string GetSettingValues = "GetSettingValues";

        /// <summary>
        /// Nombre del Método que obtiene los campos
        /// </summary>
        public const string GetFields = "GetFields";

        /// <summary>
        /// Nombre del Método que obtiene los valores de los campos de lista
        /// </summary>
        public const string GetLookupFieldsValues = "GetLookupFieldsValues";

        /// <summary>
        /// Nombre del Método para obtener los tipos de relación de CI
        /// </summary>
        public const string GetCiRelationType = "GetCiRelationType";

        /// <summary>
        /// Nombre del Método para obtener el riesgo
        /// </summary>
        public const string GetRisk = "GetRisk";

        /// <summary>
        /// Nombre del Método para adicionar un riesgo
        /// </summary>
        public const string AddRisk = "AddRisk";

        /// <summary>
        /// Nombre del Método para evaluar el riesgo
        /// </summary>
        public const string EvaluateRisk = "EvaluateRisk";

        /// <summary>
        /// Nombre del Método para obtener los UC
        /// </summary>
        public const string GetUc = "GetUc";

        /// <summary>
        /// Nombre del Método para obtener las respuestas del riesgo
        /// </summary>
        public const string GetRiskAnswer = "GetRiskAnswer";

        /// <summary>
        /// Nombre del Método que obtiene los fs por cgm
        /// </summary>
        public const string GetChangeFSC = "GetChangeFSC";

        /// <summary>
        /// Nombre del Método que obtiene los fs por cgm por una usuario específico
        /// </summary>
        public const string GetChangeFSCByUser = "GetChangeFSCByUser";

        /// <summary>
        /// Nombre del Método para Restaurar la versión
        /// </summary>
        public const string RestoreBaseLine = "RestoreBaseLine";

        /// <summary>
        /// Nombre del Método para Comparar 2 versiones entre ellas
        /// </summary>
        public const string CompareBaseLine = "CompareBaseLine";

        /// <summary>
        /// Peticiones que realiza un responsable de CI
        /// </summary>
        public const string GetCisByResponsible = "GetCisByResponsible";

        /// <summary>
        /// Nombre del Método para obtener la ruta de las imagenes que viene del web.config del rest
        /// </summary>
        public const string GetImage = "GetImage";

        /// <summary>
        /// Nombre del Método para actualizar la contraseña
        /// </summary>
        public const string UpdatePassword = "UpdatePassword";

        /// <summary>
        /// Nombre del Método para obtener si el técnico tiene votaciones pendientes por realizar
        /// </summary>
        public const string GetVotingProcess = "GetVotingProcess";

        /// <summary>
        /// Nombre del Método para obtener los archivos
        /// </summary>
        public const string GetFiles = "GetFiles";

        /// <summary>
        /// Nombre del Método que adiciona un archivo adjunto
        /// </summary>
        public const string AddFile = "AddFile";

        /// <summary>
        /// Método que obtiene todos los voting de un grupo votante
        /// </summary>
        public const string GetPreviousVotingProcess = "GetPreviousVotingProcess";

        /// <summary>
        /// Nombre del método para obtener los Archivos Temporales
        /// </summary>
        public const string DownloadTemp = "DownloadTemp";

        /// <summary>
        /// Nombre del método para obtener un archivo
        /// </summary>
        public const string Download = "Download";

        /// <summary>
        /// Nombre del método para obtener un objeto.
        /// </summary>
        public const string GetObject = "GetObject";

        /// <summary>
        /// Nombre del método que valida si existe una tarea activa de un analista.
        /// </summary>
        public const string ValidateActiveTask = "ValidateActiveTask";

        /// <summary>
        /// Nombre del método que busca si un analista tiene alguna tarea pendiente por aprobar.
        /// </summary>
        public const string HasPendingTask = "HasPendingTask";

        /// <summary>
        /// Nombre del método que reasigna el responsable.
        /// </summary>
        public const string ReAsignResponsible = "ReAsignResponsible";

        /// <summary>
        /// Nombre del método que obtiene las tareas activas.
        /// </summary>
        public const string GetActiveTask = "GetActiveTask";

        /// <summary>
        /// Nombre del método que obtiene las carpetas asociadas.
        /// </summary>
        public const string GetAssociatedFolders = "GetAssociatedFolders";

        /// <summary>
        /// Nombre del método para actualizar la asociación del ítem 
        /// </summary>
        public const string AssociateFolders = "AssociateFolders";

        /// <summary>
        /// Nombre del método para desasociar una carpeta de un ítem
        /// </summary>
        public const string DisassociateFolder = "DisassociateFolder";

        /// <summary>
        /// Nombre del método para obtener las carpetas asociados de un ítem
        /// </summary>
        public const string GetFolders = "GetFolders";

        /// <summary>
        /// Nombre del método para consultar la caracteristica por campos, de acuerdo al Item Type
        /// </summary>
        public const string GetInterfaceField = "GetInterfaceField";

        /// <summary>
        /// Nombre del método para consultar la caracteristica por campos, de acuerdo a la tarea.
        /// </summary>
        public const string GetInterfaceFieldTask = "GetInterfaceFieldTask";

        /// <summary>
        /// Nombre del método para consultar la caracteristica por campos, de acuerdo a majorproblem.
        /// </summary>
        public const string GetInterfacesMajorProblem = "GetInterfacesMajorProblem";

        /// <summary>
        /// Nombre del método para consultar la lista de tags de una organización
        /// </summary>
        public const string GetTagList = "GetTagList";

        /// <summary>
        /// Nombre del método para eliminar una alerta
        /// </summary>
        public const string DeleteAlert = "DeleteAlert";

        /// <summary>
        /// Nombre del método para actualizar una alerta
        /// </summary>
        public const string UpdateAlert = "UpdateAlert";

        /// <summary>
        /// Nombre del método para consultar las noticias activas
        /// </summary>
        public const string GetActiveNews = "GetActiveNews";

        /// <summary>
        /// Nombre del Método para obtener el nombre del Browser utilizado
        /// </summary>
        public const string GetPcBrowser = "GetPcBrowser";

        /// <summary>
        /// Nombre del método para recuperar clientes
        /// </summary>
        public const string GetClients = "GetClients";

        /// <summary>
        /// Nombre del método para recuperar un cliente
        /// </summary>
        public const string GetDetailByUserName = "GetDetailByUserName";

        /// <summary>
        /// Nombre del método para obtener los ítems de un cliente
        /// </summary>
        public const string GetItemsByClient = "GetItemsByClient";

        /// <summary>
        /// Nombre del método para obtener los ítems por agrupación
        /// </summary>
        public const string GetItemsByGrouping = "GetItemsByGrouping";

        /// <summary>
        /// Nombre del método para obtener el conteo de ítems por agrupación
        /// </summary>
        public const string GetItemsByGroupingCount = "GetItemsByGroupingCount";

        /// <summary>
        /// Nombre del método para obtener las opciones del Dashboard
        /// </summary>
        public const string GetFieldsList = "GetFieldsList";

        /// <summary>
        /// Nombre del método para obtener los ítems de un Tablero
        /// </summary>
        public const string GetItemsByBoard = "GetItemsByBoard";

        /// <summary>
        /// Nombre del método para obtener las aprobaciones pendientes del analista
        /// </summary>
        public const string GetPendingVote = "GetPendingVote";

        /// <summary>
        /// Nombre del método para obtener los servidores
        /// </summary>
        public const string GetServers = "GetServers";
    }
}

namespace Renlaza.Rest.API.Services.ClientServiceLayer.Constants
{
	/// <summary>
	/// Constantes con los tipos de errores.
	/// </summary>
	public static class ErrorKeys
	{
		/// <summary>
		/// Error producido agregar un favorito.
		/// </summary>
		public const string FailureAddFavorite = "FailureAddFavorite";

		/// <summary>
		/// Error producido al agregar un archivo.
		/// </summary>
		public const string FailureAddFile = "FailureAddFile";

		/// <summary>
		/// Error producido al agregar un caso.
		/// </summary>
		public const string FailureAddItem = "FailureAddItem";

		/// <summary>
		/// Error producido al agregar una nota.
		/// </summary>
		public const string FailureAddNote = "FailureAddNote";

		/// <summary>
		/// Error producido al calificar.
		/// </summary>
		public const string FailureAddRate = "FailureAddRate";

		/// <summary>
		/// Error producido al eliminar un favorito.
		/// </summary>
		public const string FailureDeleteFavorite = "FailureDeleteFavorite";

		/// <summary>
		/// Error producido al eliminar un archivo.
		/// </summary>
		public const string FailureDeleteFile = "FailureDeleteFile";

		/// <summary>
		/// Error producido al eliminar un archivo temporal.
		/// </summary>
		public const string FailureDeleteTemporary = "FailureDeleteTemporary";

		/// <summary>
		/// Error producido al obtener los campos adicionales.
		/// </summary>
		public const string FailureGetAdditionalFields = "FailureGetAdditionalFields";

		/// <summary>
		/// Error al obtener los artículos.
		/// </summary>
		public const string FailureGetArticles = "FailureGetArticles";

		/// <summary>
		/// Error al obtener la configuración de ASMS.
		/// </summary>
		public const string FailureGetAsmsSetting = "FailureGetAsmsSetting";

		/// <summary>
		/// Error al obtener un uno o varios banners.
		/// </summary>
		public const string FailureGetBanners = "FailureGetBanners";

		/// <summary>
		/// Error al obtener un catálogo.
		/// </summary>
		public const string FailureGetCatalog = "FailureGetCatalog";

		/// <summary>
		/// Error al obtener las categorias.
		/// </summary>
		public const string FailureGetCategories = "FailureGetCategories";

		/// <summary>
		/// Error al obtener las categorias filtradas por servicio.
		/// </summary>
		public const string FailureGetCategoriesByService = "FailureGetCategoriesByService";

		/// <summary>
		/// Error producido al obtener las categorias y elementos de configuración.
		/// </summary>
		public const string FailureGetChangeFSC = "FailureGetChangeFSC";

		/// <summary>
		/// Error al obtener la cantidad de artículos.
		/// </summary>
		public const string FailureGetCountSimilar = "FailureGetCountSimilar";

		/// <summary>
		/// Error al obtener los detalles.
		/// </summary>
		public const string FailureGetDetail = "FailureGetDetail";

		/// <summary>
		/// Error al obtener los campos habilitados por tipo de ítem.
		/// </summary>
		public const string FailureGetEnabledItemTypes = "FailureGetEnabledItemTypes";

		/// <summary>
		/// Error al obtener los servicios habilitados.
		/// </summary>
		public const string FailureGetEnabledServices = "FailureGetEnabledServices";

		/// <summary>
		/// Error al obtener los archivos.
		/// </summary>
		public const string FailureGetFiles = "FailureGetFiles";

		/// <summary>
		/// Error al obtener las carpetas.
		/// </summary>
		public const string FailureGetFolders = "FailureGetFolders";

		/// <summary>
		/// Error al obtener la jerarquía.
		/// </summary>
		public const string FailureGetHierarchy = "FailureGetHierarchy";

		/// <summary>
		/// Error al obtener el historial.
		/// </summary>
		public const string FailureGetHistory = "FailureGetHistory";

		/// <summary>
		/// Error al obtener una interfaz.
		/// </summary>
		public const string FailureGetInterface = "FailureGetInterface";

		/// <summary>
		/// Error al obtener los ítems.
		/// </summary>
		public const string FailureGetItems = "FailureGetItems";

		/// <summary>
		/// Error al obtener las licencias.
		/// </summary>
		public const string FailureGetLicenses = "FailureGetLicenses";

		/// <summary>
		/// Error al obtener los tipos de licencias.
		/// </summary>
		public const string FailureGetLicensesTypes = "FailureGetLicensesTypes";

		/// <summary>
		/// Error al obtener la lista.
		/// </summary>
		public const string FailureGetList = "FailureGetList";

		/// <summary>
		/// Error al obtener los valores de búsqueda.
		/// </summary>
		public const string FailureGetLookupValues = "FailureGetLookupValues";

		/// <summary>
		/// Error al obtener el modelo por la categoria.
		/// </summary>
		public const string FailureGetModelByCategory = "FailureGetModelByCategory";

		/// <summary>
		/// Error al obtener las noticias.
		/// </summary>
		public const string FailureGetNews = "FailureGetNews";

		/// <summary>
		/// Error al obtener un objeto.
		/// </summary>
		public const string FailureGetObject = "FailureGetObject";

		/// <summary>
		/// Error al obtener un proyecto.
		/// </summary>
		public const string FailureGetProjects = "FailureGetProjects";

		/// <summary>
		/// Error al obtener el quick survey.
		/// </summary>
		public const string FailureGetQsSurvey = "FailureGetQsSurvey";

		/// <summary>
		/// Error al obtener los razones.
		/// </summary>
		public const string FailureGetReasons = "FailureGetReasons";

		/// <summary>
		/// Error al obtener relaciones.
		/// </summary>
		public const string FailureGetRelations = "FailureGetRelations";

		/// <summary>
		/// Error al obtener servidores.
		/// </summary>
		public const string FailureGetServers = "FailureGetServers";

		/// <summary>
		/// Error al obtener los servicios.
		/// </summary>
		public const string FailureGetServices = "FailureGetServices";

		/// <summary>
		/// Error producido al obtener las categorias y elementos de configuración por usuario.
		/// </summary>
		public const string FailureGetServicesByUser = "FailureGetServicesByUser";

		/// <summary>
		/// Error al obtener el valor de la configuración.
		/// </summary>
		public const string FailureGetSettingValues = "FailureGetSettingValues";

		/// <summary>
		/// Error al obtener artículos similares.
		/// </summary>
		public const string FailureGetSimilarItems = "FailureGetSimilarItems";

		/// <summary>
		/// Error al obtener los estados.
		/// </summary>
		public const string FailureGetStatesByModel = "FailureGetStatesByModel";

		/// <summary>
		/// Error al obtener el estado.
		/// </summary>
		public const string FailureGetStatus = "FailureGetStatus";

		/// <summary>
		/// Error al obtener encuestas.
		/// </summary>
		public const string FailureGetSurveys = "FailureGetSurveys";

		/// <summary>
		/// Error producido al obtener el template.
		/// </summary>
		public const string FailureGetTemplate = "FailureGetTemplate";

		/// <summary>
		/// Error al obtener los artículos más vistos.
		/// </summary>
		public const string FailureGetTopArticles = "FailureGetTopArticles";

		/// <summary>
		/// Error al obtener los tipos.
		/// </summary>
		public const string FailureGetTypes = "FailureGetTypes";

		/// <summary>
		/// Error al obtener los estados.
		/// </summary>
		public const string FailureGetUserStates = "FailureGetUserStates";

		/// <summary>
		/// Error al obtener información.
		/// </summary>
		public const string FailureHasPendingSurvey = "FailureHasPendingSurvey";

		/// <summary>
		/// Error producido al cerrar un ítem.
		/// </summary>
		public const string FailureItemClosed = "FailureItemClosed";

		/// <summary>
		/// Error producido al editar un ítem.
		/// </summary>
		public const string FailureItemEdited = "FailureItemEdited";

		/// <summary>
		/// Error producido al logearse.
		/// </summary>
		public const string FailureLogin = "FailureLogin";

		/// <summary>
		/// Error producido al cerrar sesión.
		/// </summary>
		public const string FailureLogout = "FailureLogout";

		/// <summary>
		/// Error producido al leer la información de la petición.
		/// </summary>
		public const string FailureReadingRequestData = "FailureReadingRequestData";

		/// <summary>
		/// Error al obtener los artículos.
		/// </summary>
		public const string FailureSearchAllCase = "FailureSearchAllCase";

		/// <summary>
		/// Error al obtener la información.
		/// </summary>
		public const string FailureSearchCiCard = "FailureSearchCiCard";

		/// <summary>
		/// Error producido al editar un ítem.
		/// </summary>
		public const string FailureUpdateItem = "FailureUpdateItem";

		/// <summary>
		/// Error producido al actualizar la clave.
		/// </summary>
		public const string FailureUpdatePassword = "FailureUpdatePassword";

		/// <summary>
		/// Error producido al actualizar un usuario.
		/// </summary>
		public const string FailureUpdateUser = "FailureUpdateUser";

		/// <summary>
		/// Error producido con el AdditionalFieldId incorrecto.
		/// </summary>
		public const string InvalidAdditionalFieldId = "InvalidAdditionalFieldId";

		/// <summary>
		/// Error producido con el ArticleId incorrecto.
		/// </summary>
		public const string InvalidArticleId = "InvalidArticleId";

		/// <summary>
		/// Error producido con el CategoryId incorrecto.
		/// </summary>
		public const string InvalidCategoryId = "InvalidCategoryId";

		/// <summary>
		/// Error producido con el CiId incorrecto.
		/// </summary>
		public const string InvalidCiId = "InvalidCiId";

		/// <summary>
		/// Error producido especificar el campo InvalidConcept correctamente.
		/// </summary>
		public const string InvalidConcept = "InvalidConcept";

		/// <summary>
		/// Error específico de la validación de administración de ítems para el tipo de campo de un campo adicional.
		/// </summary>
		public const string InvalidFieldType = "InvalidFieldType";

		/// <summary>
		/// Error producido con el FileId incorrecto.
		/// </summary>
		public const string InvalidFileId = "InvalidFileId";

		/// <summary>
		/// Error producido con el Filtro incorrecto.
		/// </summary>
		public const string InvalidFilter = "InvalidFilter";

		/// <summary>
		/// Error producido con el item id incorrecto.
		/// </summary>
		public const string InvalidItemId = "InvalidItemId";

		/// <summary>
		/// Error producido con el ItemType incorrecto.
		/// </summary>
		public const string InvalidItemType = "InvalidItemType";

		/// <summary>
		/// Error producido por no especificar correctamente el tipode ordenamiento.
		/// </summary>
		public const string InvalidOrderType = "InvalidOrderType";

		/// <summary>
		/// Error producido por no especificar correctamente el campo Privacy.
		/// </summary>
		public const string InvalidPrivacy = "InvalidPrivacy";

		/// <summary>
		/// Error producido con el ProjectId incorrecto.
		/// </summary>
		public const string InvalidProjectId = "InvalidProjectId";

		/// <summary>
		/// Error producido con invalid projects list.
		/// </summary>
		public const string InvalidProjectsList = "InvalidProjectsList";

		/// <summary>
		/// Error producido por no especificar correctamente el campo rate.
		/// </summary>
		public const string InvalidRate = "InvalidRate";

		/// <summary>
		/// Error producido con el RelationTypeId incorrecto.
		/// </summary>
		public const string InvalidRelationTypeId = "InvalidRelationTypeId";

		/// <summary>
		/// Error producido con el StateId incorrecto.
		/// </summary>
		public const string InvalidStateId = "InvalidStateId";

		/// <summary>
		/// Error producido con el temp item id incorrecto.
		/// </summary>
		public const string InvalidTempItemId = "InvalidTempItemId";

		/// <summary>
		/// Error producido con invalid types list.
		/// </summary>
		public const string InvalidTypesList = "InvalidTypesList";

		/// <summary>
		/// Error producido con el UploadType incorrecto.
		/// </summary>
		public const string InvalidUploadType = "InvalidUploadType";

		/// <summary>
		/// Error producido con el ValueType incorrecto.
		/// </summary>
		public const string InvalidValueType = "InvalidValueType";

		/// <summary>
		/// Recurso al no especificar la propiedad CategoryId.
		/// </summary>
		public const string CategoryIdIsRequired = "CategoryIdIsRequired";

		/// <summary>
		/// Recurso al no especificar la propiedad Filter.
		/// </summary>
		public const string FilterIsRequired = "FilterIsRequired";

		/// <summary>
		/// Recurso al no especificar la propiedad.
		/// </summary>
		public const string IsRequired = "IsRequired";

		/// <summary>
		/// Recurso al no especificar la propiedad InfoView.
		/// </summary>
		public const string IsViewIsRequired = "IsViewIsRequired";

		/// <summary>
		/// Recurso al no especificar la propiedad ItemType.
		/// </summary>
		public const string ItemTypeIsRequired = "ItemTypeIsRequired";

		/// <summary>
		/// Recurso al no especificar la propiedad Key.
		/// </summary>
		public const string KeyIsRequired = "KeyIsRequired";

		/// <summary>
		/// Recurso al no especificar la propiedad ModelId.
		/// </summary>
		public const string ModelIdOrProjectIdIsRequired = "ModelIdOrProjectIdIsRequired";

		/// <summary>
		/// Recurso al no especificar la propiedad Name.
		/// </summary>
		public const string NameIsRequired = "NameIsRequired";

		/// <summary>
		/// Recurso al no especificar la propiedad StateId.
		/// </summary>
		public const string StateIdIsRequired = "StateIdIsRequired";

		/// <summary>
		/// Recurso al no especificar la propiedad Type.
		/// </summary>
		public const string TypeIsRequired = "TypeIsRequired";

		/// <summary>
		/// Recurso al no especificar la propiedad UserName.
		/// </summary>
		public const string UserNameIsRequired = "UserNameIsRequired";

		/// <summary>
		/// Recurso que notifica que no pueden borrarse campos especiales tipo archivo en la aministración de ítems.
		/// </summary>
		public const string CanNotDeleteFileAdditionalFields = "CanNotDeleteFileAdditionalFields";

		/// <summary>
		/// Recurso de error al no tener el campo Model.
		/// </summary>
		public const string HasNotModel = "CategoryAndItemTypeHasNotModel";

		/// <summary>
		/// Recurso al no argumento ProjectsList.
		/// </summary>
		public const string ProjectsListNeedsSomeArgument = "ProjectsListNeedsSomeArgument";

		/// <summary>
		/// Recurso error al no tener campo en la petición de búsqueda..
		/// </summary>
		public const string RequestNeedsSomeArgument = "RequestNeedsSomeArgument";

		/// <summary>
		/// Recurso al no argumento TypesList.
		/// </summary>
		public const string TypesListNeedsSomeArgument = "TypesListNeedsSomeArgument";
	}
}

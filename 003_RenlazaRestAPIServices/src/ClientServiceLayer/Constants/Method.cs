namespace Renlaza.Rest.API.Services.ClientServiceLayer.Constants
{
	/// <summary>
	/// Constantes con los nombres de los métodos.
	/// </summary>
	public static class Method
	{
		/// <summary>
		/// Método AddFavorite.
		/// </summary>
		public const string AddFavorite = "AddFavorite";

		/// <summary>
		/// Método AddFile.
		/// </summary>
		public const string AddFile = "AddFile";

		/// <summary>
		/// Método AddItem.
		/// </summary>
		public const string AddItem = "AddItem";

		/// <summary>
		/// Método AddNote.
		/// </summary>
		public const string AddNote = "AddNote";

		/// <summary>
		/// Método AddRate.
		/// </summary>
		public const string AddRate = "AddRate";

		/// <summary>
		/// Método CanSearchAllCase.
		/// </summary>
		public const string CanSearchAllCase = "CanSearchAllCase";

		/// <summary>
		/// Método CloseSession.
		/// </summary>
		public const string CloseSession = "CloseSession";

		/// <summary>
		/// Método Create.
		/// </summary>
		public const string Create = "Create";

		/// <summary>
		/// Método DeleteFavorite.
		/// </summary>
		public const string DeleteFavorite = "DeleteFavorite";

		/// <summary>
		/// Método DeleteFile.
		/// </summary>
		public const string DeleteFile = "DeleteFile";

		/// <summary>
		/// Método DeleteTemporary.
		/// </summary>
		public const string DeleteTemporary = "DeleteTemporary";

		/// <summary>
		/// Método GetAdditionalFields.
		/// </summary>
		public const string GetAdditionalFields = "GetAdditionalFields";

		/// <summary>
		/// Método GetAllNews.
		/// </summary>
		public const string GetAllNews = "GetAllNews";

		/// <summary>
		/// Método GetArticles.
		/// </summary>
		public const string GetArticles = "GetArticles";

		/// <summary>
		/// Método GetAsmsSetting.
		/// </summary>
		public const string GetAsmsSetting = "GetAsmsSetting";

		/// <summary>
		/// Método GetBanners.
		/// </summary>
		public const string GetBanners = "GetBanners";

		/// <summary>
		/// Método GetCatalog.
		/// </summary>
		public const string GetCatalog = "GetCatalog";

		/// <summary>
		/// Método GetCategories.
		/// </summary>
		public const string GetCategories = "GetCategories";

		/// <summary>
		/// Método GetCategoriesByService.
		/// </summary>
		public const string GetCategoriesByService = "GetCategoriesByService";

		/// <summary>
		/// Método GetChangeFSC.
		/// </summary>
		public const string GetChangeFSC = "GetChangeFSC";

		/// <summary>
		/// Método GetCountSimilar.
		/// </summary>
		public const string GetCountSimilar = "GetCountSimilar";

		/// <summary>
		/// Método GetDetail.
		/// </summary>
		public const string GetDetail = "GetDetail";

		/// <summary>
		/// Método GetEnabledItemTypes.
		/// </summary>
		public const string GetEnabledItemTypes = "GetEnabledItemTypes";

		/// <summary>
		/// Método GetEnabledServices.
		/// </summary>
		public const string GetEnabledServices = "GetEnabledServices";

		/// <summary>
		/// Método GetFiles.
		/// </summary>
		public const string GetFiles = "GetFiles";

		/// <summary>
		/// Método GetFolders.
		/// </summary>
		public const string GetFolders = "GetFolders";

		/// <summary>
		/// Método GetHistory.
		/// </summary>
		public const string GetHistory = "GetHistory";

		/// <summary>
		/// Método GetHierarchy.
		/// </summary>
		public const string GetHierarchy = "GetHierarchy";

		/// <summary>
		/// Método GetInterface.
		/// </summary>
		public const string GetInterface = "GetInterface";

		/// <summary>
		/// Método GetItems.
		/// </summary>
		public const string GetItems = "GetItems";

		/// <summary>
		/// Método GetLicenses.
		/// </summary>
		public const string GetLicenses = "GetLicenses";

		/// <summary>
		/// Método GetLicensesTypes.
		/// </summary>
		public const string GetLicensesTypes = "GetLicensesTypes";

		/// <summary>
		/// Método GetList.
		/// </summary>
		public const string GetList = "GetList";

		/// <summary>
		/// Método GetLookupFieldsValues.
		/// </summary>
		public const string GetLookupFieldsValues = "GetLookupFieldsValues";

		/// <summary>
		/// Método GetModelByCategory.
		/// </summary>
		public const string GetModelByCategory = "GetModelByCategory";

		/// <summary>
		/// Método GetNews.
		/// </summary>
		public const string GetNews = "GetNews";

		/// <summary>
		/// Método GetNewsByUser.
		/// </summary>
		public const string GetNewsByUser = "GetNewsByUser";

		/// <summary>
		/// Método GetObject.
		/// </summary>
		public const string GetObject = "GetObject";

		/// <summary>
		/// Método GetProjects.
		/// </summary>
		public const string GetProjects = "GetProjects";

		/// <summary>
		/// Método GetQsSurvey.
		/// </summary>
		public const string GetQsSurvey = "GetQsSurvey";

		/// <summary>
		/// Método GetReasons.
		/// </summary>
		public const string GetReasons = "GetReasons";

		/// <summary>
		/// Método GetRelations.
		/// </summary>
		public const string GetRelations = "GetRelations";

		/// <summary>
		/// Método GetServers.
		/// </summary>
		public const string GetServers = "GetServers";

		/// <summary>
		/// Método GetServicesByUser.
		/// </summary>
		public const string GetServicesByUser = "GetServicesByUser";

		/// <summary>
		/// Método GetSettingValues.
		/// </summary>
		public const string GetSettingValues = "GetSettingValues";

		/// <summary>
		/// Método GetSimilarItems.
		/// </summary>
		public const string GetSimilarItems = "GetSimilarItems";

		/// <summary>
		/// Método GetStatesByModel.
		/// </summary>
		public const string GetStatesByModel = "GetStatesByModel";

		/// <summary>
		/// Método GetStatus.
		/// </summary>
		public const string GetStatus = "GetStatus";

		/// <summary>
		/// Método GetSurveys.
		/// </summary>
		public const string GetSurveys = "GetSurveys";

		/// <summary>
		/// Método GetTemplate.
		/// </summary>
		public const string GetTemplate = "GetTemplate";

		/// <summary>
		/// Método GetTopArticles.
		/// </summary>
		public const string GetTopArticles = "GetTopArticles";

		/// <summary>
		/// Método GetTypes.
		/// </summary>
		public const string GetTypes = "GetTypes";

		/// <summary>
		/// Método GetUserStates.
		/// </summary>
		public const string GetUserStates = "GetUserStates";

		/// <summary>
		/// Método HasPendingSurvey.
		/// </summary>
		public const string HasPendingSurvey = "HasPendingSurvey";

		/// <summary>
		/// Método ItemCanEdited.
		/// </summary>
		public const string ItemCanEdited = "ItemCanEdited";

		/// <summary>
		/// Método ItemCanClosed.
		/// </summary>
		public const string ItemCanClosed = "ItemCanClosed";

		/// <summary>
		/// Método SearchCiCard.
		/// </summary>
		public const string SearchCiCard = "SearchCiCard";

		/// <summary>
		/// Método UpdateItem.
		/// </summary>
		public const string UpdateItem = "UpdateItem";

		/// <summary>
		/// Método UpdatePassword.
		/// </summary>
		public const string UpdatePassword = "UpdatePassword";

		/// <summary>
		/// Método UpdateUser.
		/// </summary>
		public const string UpdateUser = "UpdateUser";
	}
}

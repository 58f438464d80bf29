namespace Renlaza.Rest.API.Services.ClientServiceLayer.Constants
{
	/// <summary>
	/// Constantes con el nombre de los servicios.
	/// </summary>
	public static class Service
	{
		/// <summary>
		/// Servicio USDKAdditionalFieldsREST.
		/// </summary>
		public const string USDKAdditionalFieldsREST = "USDKAdditionalFieldsREST";

		/// <summary>
		/// Servicio USDKArticleREST.
		/// </summary>
		public const string USDKArticleREST = "USDKArticleREST";

		/// <summary>
		/// Servicio USDKAuthenticationREST.
		/// </summary>
		public const string USDKAuthenticationREST = "USDKAuthenticationREST";

		/// <summary>
		/// Servicio USDKCatalogREST.
		/// </summary>
		public const string USDKCatalogREST = "USDKCatalogREST";

		/// <summary>
		/// Servicio USDKCategoryREST.
		/// </summary>
		public const string USDKCategoryREST = "USDKCategoryREST";

		/// <summary>
		/// Servicio USDKCiREST.
		/// </summary>
		public const string USDKCiREST = "USDKCiREST";

		/// <summary>
		/// Servicio USDKFileREST.
		/// </summary>
		public const string USDKFileREST = "USDKFileREST";

		/// <summary>
		/// Servicio USDKFolderREST.
		/// </summary>
		public const string USDKFolderREST = "USDKFolderREST";

		/// <summary>
		/// Servicio USDKItemREST.
		/// </summary>
		public const string USDKItemREST = "USDKItemREST";

		/// <summary>
		/// Servicio USDKModelREST.
		/// </summary>
		public const string USDKModelREST = "USDKModelREST";

		/// <summary>
		/// Servicio USDKProjectREST.
		/// </summary>
		public const string USDKProjectREST = "USDKProjectREST";

		/// <summary>
		/// Servicio USDKSettingREST.
		/// </summary>
		public const string USDKSettingREST = "USDKSettingREST";

		/// <summary>
		/// Servicio USDKServiceREST.
		/// </summary>
		public const string USDKServiceREST = "USDKServiceREST";

		/// <summary>
		/// Servicio USDKStateREST.
		/// </summary>
		public const string USDKStateREST = "USDKStateREST";

		/// <summary>
		/// Servicio USDKUserREST.
		/// </summary>
		public const string USDKUserREST = "USDKUserREST";
	}
}

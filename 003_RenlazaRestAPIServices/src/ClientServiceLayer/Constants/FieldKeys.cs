namespace Renlaza.Rest.API.Services.ClientServiceLayer.Constants
{
	/// <summary>
	/// Constantes con los nombres de los campos entrantes o salientes en el Rest de la versión 8.2 del cliente.
	/// </summary>
	public static class FieldKeys
	{
		/// <summary>
		/// Campo categoryId.
		/// </summary>
		public const string CategoryId = "categoryId";

		/// <summary>
		/// Campo ciId.
		/// </summary>
		public const string CiId = "ciId";

		/// <summary>
		/// Campo client.
		/// </summary>
		public const string Client = "Client";

		/// <summary>
		/// Campo data.
		/// </summary>
		public const string Data = "data";

		/// <summary>
		/// Campo dataElements.
		/// </summary>
		public const string DataElements = "dataElements";

		/// <summary>
		/// Campo dataTreeType.
		/// </summary>
		public const string DataTreeType = "dataTreeType";

		/// <summary>
		/// Campo fileId.
		/// </summary>
		public const string FileId = "fileId";

		/// <summary>
		/// Campo id.
		/// </summary>
		public const string Id = "id";

		/// <summary>
		/// Campo isView.
		/// </summary>
		public const string IsView = "isView";

		/// <summary>
		/// Campo itemType.
		/// </summary>
		public const string ItemType = "itemType";

		/// <summary>
		/// Campo language.
		/// </summary>
		public const string Language = "language";

		/// <summary>
		/// Campo modelId.
		/// </summary>
		public const string ModelId = "modelId";

		/// <summary>
		/// Campo note.
		/// </summary>
		public const string Note = "note";

		/// <summary>
		/// Campo parentId.
		/// </summary>
		public const string ParentId = "parentId";

		/// <summary>
		/// Campo projectId.
		/// </summary>
		public const string ProjectId = "projectId";

		/// <summary>
		/// Campo repository.
		/// </summary>
		public const string Repository = "repository";

		/// <summary>
		/// Campo serviceId.
		/// </summary>
		public const string ServiceId = "serviceId";

		/// <summary>
		/// Campo StateId.
		/// </summary>
		public const string StateId = "StateId";

		/// <summary>
		/// Campo uploadType.
		/// </summary>
		public const string UploadType = "uploadType";

		/// <summary>
		/// Campo userId.
		/// </summary>
		public const string UserId = "userId";

		/// <summary>
		/// Campo Description.
		/// </summary>
		public const string Description = "Description";

		/// <summary>
		/// Campo FileItemId.
		/// </summary>
		public const string FileItemId = "FileItemId";

		/// <summary>
		/// Campo FileItemType.
		/// </summary>
		public const string FileItemType = "FileItemType";

		/// <summary>
		/// Tipo cambio.
		/// </summary>
		public const string Change = "CHANGE";

		/// <summary>
		/// Tipo incidente.
		/// </summary>
		public const string Incident = "INCIDENT";

		/// <summary>
		/// Tipo password.
		/// </summary>
		public const string Password = "PASSWORD";

		/// <summary>
		/// Tipo problema.
		/// </summary>
		public const string Problem = "PROBLEM";

		/// <summary>
		/// Tipo llamada de servicio.
		/// </summary>
		public const string ServiceCall = "SERVICECALL";

		/// <summary>
		/// Campo en web.config ServerId.
		/// </summary>
		public const string ServerId = "SERVERID";

		/// <summary>
		/// Tipo nombre de usuario.
		/// </summary>
		public const string UserName = "USERNAME";

		/// <summary>
		/// Campo AllowCreation.
		/// </summary>
		public const string AllowCreation = "AllowCreation";

		/// <summary>
		/// Campo AllowClose.
		/// </summary>
		public const string AllowClose = "AllowClose";
	}
}

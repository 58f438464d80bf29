using System.Runtime.Serialization;
namespace Renlaza.Rest.API.Services.ClientServiceLayer.Entities
{
	/// <summary>
	/// Clase utilizada para obtener un articulo de acuerdo a un codigo identificador dado
	/// </summary>
	[DataContract()]
	public class ArticleDetail: ArticleInfo
	{
		/// <summary>
		/// Nombre del usuario que creo el articulo
		/// </summary>
		[DataMember(Name = "authorName")]
		public string AuthorName { get; set; }
		/// <summary>
		/// UserName del usuario que creó el artículo
		/// </summary>
		[DataMember(Name = "authorUserName")]
		public string AuthorUserName { get; set; }
		/// <summary>
		/// Lista de identificadores de categoria
		/// </summary>
		[DataMember(Name = "categoryId")]
		public string CategoryId { get; set; }
		/// <summary>
		/// Nombre o lista de nombres de categoria
		/// </summary>
		[DataMember(Name = "categoryName")]
		public string CategoryName { get; set; }
		/// <summary>
		/// Identificador de la razon a la cual se creo el articulo
		/// </summary>
		[DataMember(Name = "createReasonId")]
		public int CreateReasonId { get; set; }
		/// <summary>
		/// Datos de los campos adicionales del articulo
		/// </summary>
		[DataMember(Name = "fields")]
		public FieldArticle Fields { get; set; }
		/// <summary>
		/// Campo boleano que indica si el articulo es accesible desde internet
		/// </summary>
		[DataMember(Name = "ispublic")]
		public bool Ispublic { get; set; }
		/// <summary>
		/// Propiedad que indica si el usuario actual ya califico.
		/// </summary>
		[DataMember(Name = "isRatedByUser")]
		public bool IsRatedByUser { get; set; }
		/// <summary>
		/// Propiedad que indica si el articulo fue seleccionado como favorito por el usuario actual.
		/// </summary>
		[DataMember(Name = "isUserFavorite")]
		public bool IsUserFavorite { get; set; }
		/// <summary>
		/// Lista de palabras que identifican el articulo
		/// </summary>
		[DataMember(Name = "keyWords")]
		public string KeyWords { get; set; }
		/// <summary>
		/// Fecha de ultima modificacion
		/// </summary>
		[DataMember(Name = "modifiedDate")]
		public long? ModifiedDate { get; set; }
		/// <summary>
		/// Identificador del usuario que realizo la modificacion
		/// </summary>
		[DataMember(Name = "modifierUserId")]
		public int? ModifierUserId { get; set; }
		/// <summary>
		/// Nombre del usuario que realizo la modificacion
		/// </summary>
		[DataMember(Name = "modifierUserName")]
		public string ModifierUserName { get; set; }
		/// <summary>
		/// Fecha en que se visualiizo el articulo
		/// </summary>
		[DataMember(Name = "openedDate")]
		public long? OpenedDate { get; set; }
		/// <summary>
		/// Nombre del proyecto
		/// </summary>
		[DataMember(Name = "projectName")]
		public string ProjectName { get; set; }
		/// <summary>
		/// Valor de la calificacion del articulo
		/// </summary>
		[DataMember(Name = "rated")]
		public int Rated { get; set; }
		/// <summary>
		/// Nombre o lista separada por comas de las razones que solucionan
		/// </summary>
		[DataMember(Name = "reasonDescription")]
		public string ReasonDescription { get; set; }
		/// <summary>
		/// Identificador del grupo del usuario a quien se asigno el articulo
		/// </summary>
		[DataMember(Name = "responsibleGroupId")]
		public int? ResponsibleGroupId { get; set; }
		/// <summary>
		/// Nombre o lista separada por comas de los grupos responsables del articulo
		/// </summary>
		[DataMember(Name = "responsibleGroupName")]
		public string ResponsibleGroupName { get; set; }
		/// <summary>
		/// Nombre o lista separada por comas de los usuarios responsables del articulo
		/// </summary>
		[DataMember(Name = "responsibleName")]
		public string ResponsibleName { get; set; }
		/// <summary>
		/// Lista de identificadores de las soluciones
		/// </summary>
		[DataMember(Name = "solutionId")]
		public string SolutionId { get; set; }
		/// <summary>
		/// Descripcion del estado del articulo
		/// </summary>
		[DataMember(Name = "statusDescription")]
		public string StatusDescription { get; set; }
		/// <summary>
		/// Identificador del estado del articulo
		/// </summary>
		[DataMember(Name = "statusId")]
		public int StatusId { get; set; }
		/// <summary>
		/// Valor que indica el total de visitas del articulo
		/// </summary>
		[DataMember(Name = "totalHit")]
		public double? TotalHit { get; set; }
		/// <summary>
		/// Nombre del tipo de articulo
		/// </summary>
		[DataMember(Name = "typeDescription")]
		public string TypeDescription { get; set; }
	}
}

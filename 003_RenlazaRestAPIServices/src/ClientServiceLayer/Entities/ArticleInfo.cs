using System.Runtime.Serialization;
namespace Renlaza.Rest.API.Services.ClientServiceLayer.Entities
{
	/// <summary>
	/// Datos del articulo para el cliente
	/// </summary>
	[DataContract()]
	public class ArticleInfo
	{
		/// <summary>
		/// Identificador del usuario que creo el articulo
		/// </summary>
		[DataMember(Name = "authorId")]
		public int? AuthorId { get; set; }
		/// <summary>
		/// Identificador de la clase
		/// </summary>
		[DataMember(Name = "classId")]
		public int? ClassId { get; set; }
		/// <summary>
		/// Contenido del body del articulo
		/// </summary>
		[DataMember(Name = "content")]
		public string Content { get; set; }
		/// <summary>
		/// Fecha de creacion
		/// </summary>
		[DataMember(Name = "created")]
		public long? Created { get; set; }
		/// <summary>
		/// Descripcion del articulo
		/// </summary>
		[DataMember(Name = "description")]
		public string Description { get; set; }
		/// <summary>
		/// Identificador del grupo al cual el articulo pertenece
		/// </summary>
		[DataMember(Name = "groupId")]
		public int? GroupId { get; set; }
		/// <summary>
		/// Cantidad de visitas del articulo
		/// </summary>
		[DataMember(Name = "hitTotal")]
		public double? HitTotal { get; set; }
		/// <summary>
		/// Identificador interno del articulo
		/// </summary>
		[DataMember(Name = "id")]
		public int Id { get; set; }
		/// <summary>
		/// Identificador externo del articulo
		/// </summary>
		[DataMember(Name = "identifier")]
		public string Identifier { get; set; }
		/// <summary>
		/// Identificador de la plataforma a la que el articulo pertenece
		/// </summary>
		[DataMember(Name = "interfaceId")]
		public string InterfaceId { get; set; }
		/// <summary>
		/// Campo que indica si el articulo es accesible desde internet
		/// </summary>
		[DataMember(Name = "isPublic")]
		public bool IsPublic { get; set; }
		/// <summary>
		/// Cadena de busqueda por palabras
		/// </summary>
		[DataMember(Name = "keyword")]
		public string Keyword { get; set; }
		/// <summary>
		/// Ultima fecha de modificacion
		/// </summary>
		[DataMember(Name = "lastModified")]
		public long? LastModified { get; set; }
		/// <summary>
		/// Identificador del usuario que realizo la modificacion
		/// </summary>
		[DataMember(Name = "modifierId")]
		public int? ModifierId { get; set; }
		/// <summary>
		/// Identificador del proyecto
		/// </summary>
		[DataMember(Name = "projectId")]
		public int? ProjectId { get; set; }
		/// <summary>
		/// Valor enumerado que indica la accesibilidad desde internet
		/// </summary>
		[DataMember(Name = "public")]
		public int Public { get; set; }
		/// <summary>
		/// Puntuacion total recibida
		/// </summary>
		[DataMember(Name = "ratingTotal")]
		public double? RatingTotal { get; set; }
		/// <summary>
		/// Identificador de la razon
		/// </summary>
		[DataMember(Name = "reasonId")]
		public int? ReasonId { get; set; }
		/// <summary>
		/// Nombre de la razon que soluciona
		/// </summary>
		[DataMember(Name = "reasonName")]
		public string ReasonName { get; set; }
		/// <summary>
		/// Identificador del usuario a quien se asigna el articulo
		/// </summary>
		[DataMember(Name = "responsibleId")]
		public int? ResponsibleId { get; set; }
		/// <summary>
		/// Identificador del estado
		/// </summary>
		[DataMember(Name = "stateId")]
		public int? StateId { get; set; }
		/// <summary>
		/// Nombre del estado del articulo
		/// </summary>
		[DataMember(Name = "stateName")]
		public string StateName { get; set; }
		/// <summary>
		/// Color del estado del articulo
		/// </summary>
		[DataMember(Name="stringStateColor")]
		public string StringStateColor { get; set; }
		/// <summary>
		/// Titulo del articulo
		/// </summary>
		[DataMember(Name = "title")]
		public string Title { get; set; }
		/// <summary>
		/// Identificador del Tipo de Articulo
		/// </summary>
		[DataMember(Name = "typeId")]
		public int? TypeId { get; set; }
		/// <summary>
		/// Nombre del tipo de articulo
		/// </summary>
		[DataMember(Name = "typeName")]
		public string TypeName { get; set; }
		/// <summary>
		/// URL del articulo en la web
		/// </summary>
		[DataMember(Name = "url")]
		public string Url { get; set; }


		/// <summary>
		/// The parameterless constructor leaves every member at its default, so nullable ids, dates
		/// and counters stay null and Id, Public and IsPublic start at zero or false until set.
		/// Deserialization by the data contract serializer does not run this constructor, so any
		/// defaults placed here will not apply to objects read from requests.
		/// </summary>
		public ArticleInfo()
		{
			
		}
	}
}

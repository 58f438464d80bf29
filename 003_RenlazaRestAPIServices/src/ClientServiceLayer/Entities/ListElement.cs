using System.Runtime.Serialization;

namespace Renlaza.Rest.API.Services.ClientServiceLayer.Entities
{
	/// <summary>
	/// Clase utilizada para obtener una lista 
	/// </summary>
	[DataContract()]
	public class ListElement
	{
		/// <summary>
		/// Cantidad de hijos
		/// </summary>
		[DataMember(Name = "childrenCount")]
		public int? ChildrenCount { get; set; }
		/// <summary>
		/// Propiedad clave descripción
		/// </summary>
		[DataMember(Name = "name")]
		public string Name { get; set; }
		/// <summary>
		/// Descripción
		/// </summary>
		[DataMember(Name = "description")]
		public string Description { get; set; }
		/// <summary>
		/// Clave o identificador local
		/// </summary>
		[DataMember(Name = "id")]
		public int? Id { get; set; }
		/// <summary>
		/// Identificador del padre
		/// </summary>
		[DataMember(Name = "parentId")]
		public int? ParentId { get; set; }
	}
}

using System.Runtime.Serialization;
namespace Renlaza.Rest.API.Services.ClientServiceLayer.Entities
{
	/// <summary>
	/// Clase para obtener un valor de campo Tipo Lookup
	/// </summary>
	[DataContract()]
	public class LookupValue
	{
		/// <summary>
		/// Identificador del catálogo asociado al campo lookup
		/// </summary>
		[DataMember(Name = "catalogId")]
		public int CatalogId { get; set; }
		/// <summary>
		/// Descripción del valor del catálogo
		/// </summary>
		[DataMember(Name = "description")]
		public string Description { get; set; }
		/// <summary>
		/// Identificador del campo asociado al valor de catálogo
		/// </summary>
		[DataMember(Name = "fieldId")]
		public int? FieldId { get; set; }
		/// <summary>
		/// Propiedad booleana que indica si el valor del catálogo tiene valores dependientes(hijos)
		/// </summary>
		[DataMember(Name = "hasChild")]
		public bool HasChild { get; set; }
		/// <summary>
		/// Identificador de valor de catálogo
		/// </summary>
		[DataMember(Name = "id")]
		public int? Id { get; set; }
		/// <summary>
		/// Clave asociada al valor del catálogo
		/// </summary>
		[DataMember(Name = "key")]
		public string Key { get; set; }
		/// <summary>
		/// Nombre del valor de catálogo
		/// </summary>
		[DataMember(Name = "name")]
		public string Name { get; set; }
		/// <summary>
		/// Orden, prioridad o posición en el cual se encuentra el valor de catálogo
		/// </summary>
		[DataMember(Name = "order")]
		public int Order { get; set; }
		/// <summary>
		/// Identificador del valor de catálogo padre - valor dependiente (hijo)
		/// </summary>
		[DataMember(Name = "parentId")]
		public int? ParentId { get; set; }
		/// <summary>
		/// Indicador del estado de activación o desactivación (1 - activo, 0 - inactivo)
		/// </summary>
		[DataMember(Name = "status")]
		public int Status { get; set; }
	}
}

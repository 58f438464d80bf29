using System.Runtime.Serialization;

namespace Renlaza.Rest.API.Services.ClientServiceLayer.Entities
{
	/// <summary>
	/// Clase de valores combinados tipo entero
	/// </summary>
	[DataContract()]
	public class ComboIntElement
	{
		/// <summary>
		/// Nombre del elemento
		/// </summary>
		[DataMember(Name = "name")]
		public string Name { get; set; }
		/// <summary>
		/// Descripción
		/// </summary>
		[DataMember(Name = "description")]
		public string Description { get; set; }
		/// <summary>
		/// Clave o identificador
		/// </summary>
		[DataMember(Name = "id")]
		public int? Id { get; set; }
	}
}

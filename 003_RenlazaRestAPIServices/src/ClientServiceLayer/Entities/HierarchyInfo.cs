using System.Runtime.Serialization;
namespace Renlaza.Rest.API.Services.ClientServiceLayer.Entities
{
	/// <summary>
	/// Clase para consultar la jerarquia
	/// </summary>
	[DataContract()]
	public class HierarchyInfo
	{
		/// <summary>
		/// Cadena con la jerarquía del servicio por recursos de sistema
		/// </summary>
		[DataMember(Name = "hierarchy")]
		public string Hierarchy { get; set; }
	}
}

using System.Runtime.Serialization;
namespace Renlaza.Rest.API.Services.ClientServiceLayer.Entities
{
	/// <summary>
	/// Campos adicionales de articulo
	/// </summary>
	[DataContract()]
	public class FieldArticle
	{
		/// <summary>
		/// Dato booleano
		/// </summary>
		[DataMember(Name = "AdditionalBool")]
		public int AdditionalBool { get; set; }
		/// <summary>
		/// Dato fecha
		/// </summary>
		[DataMember(Name = "AdditionalDate")]
		public long? AdditionalDate { get; set; }
		/// <summary>
		/// Dato decimal
		/// </summary>
		[DataMember(Name = "AdditionalFloat")]
		public double AdditionalFloat { get; set; }
		/// <summary>
		/// Dato entero
		/// </summary>
		[DataMember(Name = "AdditionalInt")]
		public short AdditionalInt { get; set; }
		/// <summary>
		/// Dato texto
		/// </summary>
		[DataMember(Name = "AdditionalString")]
		public string AdditionalString { get; set; }
	}
}

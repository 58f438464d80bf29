using System.Runtime.Serialization;

namespace Renlaza.Rest.API.Services.ClientServiceLayer.Entities
{
    /// <summary>
    /// Información de encuesta 
    /// </summary>
	[DataContract()]
	public class SurveyInfo
	{
		/// <summary>
		/// Identificador compuesto
		/// </summary>
		[DataMember(Name = "ComposedItemId")]
		public string ComposedItemId { get; set; }
		/// <summary>
		/// Identificcador en concepto
		/// </summary>
		[DataMember(Name = "ConceptItemId")]
		public int ConceptItemId { get; set; }
		/// <summary>
		/// Fecha de culminación
		/// </summary>
		[DataMember(Name = "FinishedAt")]
		public long? EndDate { get; set; }
		/// <summary>
		/// Identificador único
		/// </summary>
		[DataMember(Name = "Id")]
		public int Id { get; set; }
		/// <summary>
		/// Idenificador por proyecto
		/// </summary>
		[DataMember(Name = "IdByProject")]
		public string IdByProject { get; set; }
		/// <summary>
		/// Tipo de Item
		/// </summary>
		[DataMember(Name = "ItemType")]
		public string ItemType { get; set; }
		/// <summary>
		/// Tipo de ItemId
		/// </summary>
		[DataMember(Name = "ItemTypeId")]
		public int ItemTypeId { get; set; }
		/// <summary>
		/// Nombre
		/// </summary>
		[DataMember(Name = "Name")]
		public string Name { get; set; }
		/// <summary>
		/// Estado
		/// </summary>
		[DataMember(Name = "StatusName")]
		public string StatusName { get; set; }
		/// <summary>
		/// Token
		/// </summary>
		[DataMember(Name = "Token")]
		public string Token { get; set; }
	}
}

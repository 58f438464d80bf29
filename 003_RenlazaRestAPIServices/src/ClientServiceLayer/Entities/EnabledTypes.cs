using System.Runtime.Serialization;
using Renlaza.ASMS.Entities;
namespace Renlaza.Rest.API.Services.ClientServiceLayer.Entities
{
	/// <summary>
	/// Clase para obtener los tipos habilitados
	/// </summary>
	[DataContract()]
    public class EnabledTypes
    {
		/// <summary>
		/// Identificador del modelo
		/// </summary>
        [DataMember(Name = "modelId")]
		public int? ModelId { get; set; }
		/// <summary>
		/// Identificador del tipo
		/// </summary>
		[DataMember(Name = "id")]
		public RenlazaType Id { get; set; }
		/// <summary>
		/// Nombre del tipo
		/// </summary>
		[DataMember(Name = "name")]
		public string Name { get; set; }
		/// <summary>
		/// Script del tipo
		/// </summary>
		[DataMember(Name = "script")]
		public string Script { get; set; }
    }
}

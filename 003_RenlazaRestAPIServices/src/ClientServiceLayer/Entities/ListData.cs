using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Renlaza.Rest.API.Services.ClientServiceLayer.Entities
{
	/// <summary>
	/// Clase utilizada para obtener una lista de datos
	/// </summary>
	[DataContract]
	public class ListData<T>
	{
		/// <summary>
		/// Lista de datos
		/// </summary>
		[DataMember(Name = "List")]
		public List<T> Data { get; set; }
		/// <summary>
		///Número de datos de la lista
		/// </summary>
		[DataMember(Name = "Count")]
		public int Count { get; set; }
	}
}

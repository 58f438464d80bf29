using System.Runtime.Serialization;

namespace Renlaza.Rest.API.Infraestructure
{
	/// <summary>
	/// Datos del error devuelto por los servicios
	/// </summary>
	[DataContract]
	public class WebError
	{
		/// <summary>
		/// Detallle del error lanzado
		/// </summary>
		[DataMember(Name = "exceptionMessage")]
		public string ExceptionMessage { get; set; }
		/// <summary>
		/// Mensaje lanzado por el sistema
		/// </summary>
		[DataMember(Name = "message")]
		public string Message { get; set; }
		/// <summary>
		/// Nombre del servicio en donde fue lanzado o generado el error
		/// </summary>
		[DataMember(Name = "serviceName")]
		public string ServiceName { get; set; }
		/// <summary>
		/// Nombre de la operación en donde se lanzo o genero el error
		/// </summary>
		[DataMember(Name = "operation")]
		public string OperationName { get; set; }
	}
}

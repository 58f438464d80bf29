using System.IO;
using System.Runtime.Serialization;
using Renlaza.ASMS.Entities;

namespace Renlaza.Rest.API.Services.ClientServiceLayer.Entities
{
	/// <summary>
	/// Clase que contiene los datos de los campos
	/// </summary>
	[DataContract()]
	public class GetAdditionalField
	{
		/// <summary>
		/// Identificador del catologo
		/// </summary>
		[DataMember(Name = "catalogId")]
		public int? CatalogId { get; set; }
		/// <summary>
		/// Descripción del dato
		/// </summary>
		[DataMember(Name = "description")]
		public string Description { get; set; }
		/// <summary>
		/// Identificador del campo
		/// </summary>
		[DataMember(Name = "fieldId")]
		public int? FieldId { get; set; }
		/// <summary>
		/// Tipo de campo
		/// </summary>
		[DataMember(Name = "fieldType")]
		public FieldType? FieldType { get; set; }
		/// <summary>
		/// Identificador externo del campo
		/// </summary>
		[DataMember(Name = "identifier")]
		public string Identifier { get; set; }
		/// <summary>
		/// Contenido del archivo
		/// </summary>
		[DataMember(Name = "inputStream")]
		public Stream InputStream { get; set; }
		/// <summary>
		/// Propiedad para determinar si el campo es obligatorio
		/// </summary>
		[DataMember(Name = "mandatoryUser")]
		public bool MandatoryUser { get; set; }
		/// <summary>
		/// Nombre del campo
		/// </summary>
		[DataMember(Name = "name")]
		public string Name { get; set; }
		/// <summary>
		/// Prioridad de visualizacion del campo
		/// </summary>
		[DataMember(Name = "order")]
		public int? Order { get; set; }
		/// <summary>
		/// Identificador del proyecto
		/// </summary>
		[DataMember(Name = "projectId")]
		public int? ProjectId { get; set; }
		/// <summary>
		/// Boolean
		/// </summary>
		[DataMember(Name = "boolValue")]
		public bool? BoolValue { get; set; }
		/// <summary>
		/// float
		/// </summary>
		[DataMember(Name = "floatValue")]
		public double? FloatValue { get; set; }
		/// <summary>
		/// valuerDate
		/// </summary>
		[DataMember(Name = "valueDateField")]
		public long? ValueDateField { get; set; }
		/// <summary>
		/// valuer Int
		/// </summary>
		[DataMember(Name = "valueIntField")]
		public int? ValueIntField { get; set; }
		/// <summary>
		/// valor String
		/// </summary>
		[DataMember(Name = "stringValue")]
		public string StringValue { get; set; }
		/// <summary>
		/// Propiedad para determinar si el usuario puede modificar el campo
		/// </summary>
		[DataMember(Name = "editableUser")]
		public bool EditableUser { get; set; }
		/// <summary>
		/// Nombre del tipo de campo al que se asocia un campo
		/// </summary>
		[DataMember(Name = "fieldTypeName")]
		public string FieldTypeName { get; set; }
		/// <summary>
		/// Url en la cual se encuentra alojado
		/// </summary>
		[DataMember(Name = "url")]
		public string Url { get; set; }
		/// <summary>
		/// Identificador del tipo de campo cuando es plantilla
		/// </summary>
		[DataMember(Name = "templateField")]
		public int? TemplateField { get; set; }

	}
}

using System.Runtime.Serialization;

namespace Renlaza.Rest.API.Services.ClientServiceLayer.Entities
{
	/// <summary>
	/// Clase de valores combinados tipo texto
	/// </summary>
	[DataContract()]
	public class ComboStringElement
	{
		/// <summary>
		/// Backing fields let the getter of Field transform the stored value while the setter keeps
		/// it as given.
		/// </summary>
		private string _field;
		private string _value;

		/// <summary>
		/// Campo
		/// </summary>
		[DataMember(Name = "field")]
		public string Field
		{
			// The field name is upper-cased on read, so serialized output and callers always see
			// it in capitals. If the field was never set, this getter returns null.
			get { return _field == null ? null : _field.ToUpper(); }
			set { _field = value; }
		}

		/// <summary>
		/// Valor del campo
		/// </summary>
		[DataMember(Name = "value")]
		public string Value
		{
			get { return _value; }
			set { _value = value; }
		}
	}
}

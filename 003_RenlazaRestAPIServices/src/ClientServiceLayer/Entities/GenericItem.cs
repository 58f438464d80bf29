/*
 * Pairs a list of upper-cased field/value elements with a list of additional field records in one
 * serialized object.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Renlaza.Rest.API.Services.ClientServiceLayer.Entities
{
	[DataContract()]
	public class GenericItem
	{
		[DataMember(Name = "dataElements")]
		public List<ComboStringElement> DataElements { get; set; }

		[DataMember(Name = "additionals")]
		public List<GetAdditionalField> Additionals { get; set; }
	}
}

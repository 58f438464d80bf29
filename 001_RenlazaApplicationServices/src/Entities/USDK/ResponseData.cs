/*
 * Field/value string pair. ResponseDataContainer builds these through AddResponse and returns
 * them, in the order added, from Flush.
 */
namespace Renlaza.Application.Services.Entities.USDK
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public partial class ResponseData
    {
        [DataMember(Name = "field")]
        public string Field { get; set; }

        [DataMember(Name = "value")]
        public string Value { get; set; }
    }
}

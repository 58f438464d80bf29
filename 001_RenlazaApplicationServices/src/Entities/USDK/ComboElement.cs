/*
 * One option for a combo list: a name, a description and a nullable id, so an option without an id
 * serializes with null.
 */
namespace Renlaza.Application.Services.Entities.USDK
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public partial class ComboElement
    {
        [DataMember(Name = "description")]
        public string Description { get; set; }

        [DataMember(Name = "id")]
        public int? Id { get; set; }

        [DataMember(Name = "name")]
        public string Name { get; set; }
    }
}

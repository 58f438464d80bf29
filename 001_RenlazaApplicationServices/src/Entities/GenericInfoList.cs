/*
 * Holds one nullable id and a name; the type contains no collection, and a null Id keeps an absent
 * id apart from 0.
 */
namespace Renlaza.Application.Services.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public partial class GenericInfoList
    {
        [DataMember(Name = "id")]
        public int? Id { get; set; }

        [DataMember(Name = "name")]
        public string Name { get; set; }
    }
}

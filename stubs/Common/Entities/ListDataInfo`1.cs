// Stand-in for the maker's Renlaza.Common.Entities.ListDataInfo: the members the project calls.
namespace Renlaza.Common.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public partial class ListDataInfo<T>
    {
        [DataMember(Name = "count")]
        public int Count { get; set; }

        [DataMember(Name = "data")]
        public List<T> Data { get; set; }
    }
}

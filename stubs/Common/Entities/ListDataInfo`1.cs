// Stand-in for the maker's Renlaza.Common.Entities.ListDataInfo: the members the project calls.
namespace Renlaza.Common.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class ListDataInfo<T>
    {
        public int Count { get; set; }

        public List<T> Data { get; set; }
    }
}

// Stand-in for the maker's Renlaza.ASMS.Entities.PageInfo: the members the project calls.
namespace Renlaza.ASMS.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class PageInfo
    {
        public int Count { get; set; }

        public SortDirectionCode Direction { get; set; }

        public string OrderBy { get; set; }

        public int PageSize { get; set; }

        public int StartIndex { get; set; }
    }
}

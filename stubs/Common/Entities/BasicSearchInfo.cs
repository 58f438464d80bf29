// Stand-in for the maker's Renlaza.Common.Entities.BasicSearchInfo: the members the project calls.
namespace Renlaza.Common.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class BasicSearchInfo
    {
        public string ColumnOrder { get; set; }

        public string OrderType { get; set; }

        public int PageSize { get; set; }

        public string Search { get; set; }

        public SortDirectionCode SortDirection { get; set; }

        public int StartIndex { get; set; }
    }
}

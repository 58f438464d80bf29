// Stand-in for the maker's Renlaza.Common.Entities.BasicSearchInfo: the members the project calls.
namespace Renlaza.Common.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public partial class BasicSearchInfo
    {
        [DataMember(Name = "columnOrder")]
        public string ColumnOrder { get; set; }

        [DataMember(Name = "orderType")]
        public string OrderType { get; set; }

        [DataMember(Name = "pageSize")]
        public int PageSize { get; set; }

        [DataMember(Name = "search")]
        public string Search { get; set; }

        [DataMember(Name = "sortDirection")]
        public SortDirectionCode SortDirection { get; set; }

        [DataMember(Name = "startIndex")]
        public int StartIndex { get; set; }
    }
}

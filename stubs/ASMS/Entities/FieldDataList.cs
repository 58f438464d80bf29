// Stand-in for the maker's Renlaza.ASMS.Entities.FieldDataList: the members the project calls.
namespace Renlaza.ASMS.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class FieldDataList
    {
        public List<FieldDataInfo> Fields { get; set; }
    }
}

// Stand-in for the maker's Renlaza.Common.Entities.CatalogValuesInfo: the members the project calls.
namespace Renlaza.Common.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class CatalogValuesInfo
    {
        public int CatalogId { get; set; }

        public string Description { get; set; }

        public int Id { get; set; }

        public string Key { get; set; }

        public int Order { get; set; }

        public int? ParentId { get; set; }

        public int Status { get; set; }

        public string Value { get; set; }
    }
}

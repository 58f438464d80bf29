// Stand-in for the maker's Renlaza.ASMS.Entities.SearchField: the members the project calls.
namespace Renlaza.ASMS.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class SearchField
    {
        public int? CatalogId { get; set; }

        public int Id { get; set; }

        public string Key { get; set; }

        public string Member { get; set; }

        public string Name { get; set; }

        public FieldType Type { get; set; }
    }
}

// Stand-in for the maker's Renlaza.ASMS.Entities.CategoryTypeInfo: the members the project calls.
namespace Renlaza.ASMS.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class CategoryTypeInfo
    {
        public int? CategoryId { get; set; }

        public int? ModelId { get; set; }

        public RenlazaType? Type { get; set; }
    }
}

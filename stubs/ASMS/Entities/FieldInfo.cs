// Stand-in for the maker's Renlaza.ASMS.Entities.FieldInfo: the members the project calls.
namespace Renlaza.ASMS.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class FieldInfo
    {
        public int CatalogId { get; set; }

        public string Description { get; set; }

        public FieldType FieldType { get; set; }

        public int Id { get; set; }

        public string Name { get; set; }

        public int Order { get; set; }

        public RenlazaType Type { get; set; }
    }
}

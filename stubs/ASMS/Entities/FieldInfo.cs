// Stand-in for the maker's Renlaza.ASMS.Entities.FieldInfo: the members the project calls.
namespace Renlaza.ASMS.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class FieldInfo
    {
        public int /*guess*/ CatalogId { get; set; }

        public string /*guess*/ Description { get; set; }

        public FieldType FieldType { get; set; }

        public int /*guess*/ Id { get; set; }

        public string /*guess*/ Name { get; set; }

        public int /*guess*/ Order { get; set; }

        public RenlazaType Type { get; set; }
    }
}

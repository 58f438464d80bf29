// Stand-in for the maker's Renlaza.ASMS.Entities.FieldDataInfo: the members the project calls.
namespace Renlaza.ASMS.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class FieldDataInfo
    {
        public bool? BoolValue { get; set; }

        public int CatalogId { get; set; }

        public DateTime? DateValue { get; set; }

        public string Description { get; set; }

        public bool Enable { get; set; }

        public int? FieldId { get; set; }

        public FieldType? FieldType { get; set; }

        public double? FloatValue { get; set; }

        public string Identifier { get; set; }

        public System.IO.Stream InputStream { get; set; }

        public int? IntValue { get; set; }

        public int ItemId { get; set; }

        public bool Mandatory { get; set; }

        public string Name { get; set; }

        public int? Order { get; set; }

        public string StringValue { get; set; }

        public RenlazaType Type { get; set; }

        public bool Visible { get; set; }
    }
}

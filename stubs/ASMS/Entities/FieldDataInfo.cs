// Stand-in for the maker's Renlaza.ASMS.Entities.FieldDataInfo: the members the project calls.
namespace Renlaza.ASMS.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class FieldDataInfo
    {
        public string /*guess*/ BoolValue { get; set; }

        public int /*guess*/ CatalogId { get; set; }

        public DateTime? DateValue { get; set; }

        public string /*guess*/ Description { get; set; }

        public bool /*guess*/ Enable { get; set; }

        public int FieldId { get; set; }

        public string /*guess*/ FieldType { get; set; }

        public string /*guess*/ FloatValue { get; set; }

        public string /*guess*/ Identifier { get; set; }

        public System.IO.Stream InputStream { get; set; }

        public string /*guess*/ IntValue { get; set; }

        public int ItemId { get; set; }

        public string /*guess*/ Mandatory { get; set; }

        public string /*guess*/ Name { get; set; }

        public int /*guess*/ Order { get; set; }

        public string StringValue { get; set; }

        public string Type { get; set; }

        public bool /*guess*/ Visible { get; set; }
    }
}

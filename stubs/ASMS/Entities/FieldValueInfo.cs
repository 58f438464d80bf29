// Stand-in for the maker's Renlaza.ASMS.Entities.FieldValueInfo: the members the project calls.
namespace Renlaza.ASMS.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class FieldValueInfo
    {
        public int? FieldId { get; set; }

        public int? Id { get; set; }

        public int? ParentId { get; set; }

        public string Value { get; set; }
    }
}

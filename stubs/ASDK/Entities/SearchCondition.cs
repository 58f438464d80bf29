// Stand-in for the maker's Renlaza.ASDK.Entities.SearchCondition: the members the project calls.
namespace Renlaza.ASDK.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class SearchCondition
    {
        public string FieldName { get; set; }

        public string FieldValue { get; set; }

        public string OperatorName { get; set; }

        public string OperatorValue { get; set; }

        public string Value { get; set; }

        public string ValueName { get; set; }
    }
}

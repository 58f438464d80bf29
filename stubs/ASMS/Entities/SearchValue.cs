// Stand-in for the maker's Renlaza.ASMS.Entities.SearchValue: the members the project calls.
namespace Renlaza.ASMS.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class SearchValue
    {
        public string Id { get; set; }

        public string Name { get; set; }
    }
}

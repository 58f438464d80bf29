// Stand-in for the maker's Renlaza.ASMS.Entities.BrandInfo: the members the project calls.
namespace Renlaza.ASMS.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class BrandInfo
    {
        public int Id { get; set; }

        public bool isDefault { get; set; }

        public string Name { get; set; }
    }
}

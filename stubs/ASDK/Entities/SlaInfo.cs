// Stand-in for the maker's Renlaza.ASDK.Entities.SlaInfo: the members the project calls.
namespace Renlaza.ASDK.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class SlaInfo
    {
        public int Id { get; set; }

        public string Name { get; set; }
    }
}

// Stand-in for the maker's Renlaza.ASMS.Entities.TimeInfo: the members the project calls.
namespace Renlaza.ASMS.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class TimeInfo
    {
        public int Id { get; set; }

        public bool IsBuiltin { get; set; }
    }
}

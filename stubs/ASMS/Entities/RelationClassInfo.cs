// Stand-in for the maker's Renlaza.ASMS.Entities.RelationClassInfo: the members the project calls.
namespace Renlaza.ASMS.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class RelationClassInfo
    {
        public int TargetId { get; set; }
    }
}

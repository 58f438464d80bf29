// Stand-in for the maker's Renlaza.ASMS.Entities.MatrixInfo: the members the project calls.
namespace Renlaza.ASMS.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class MatrixInfo
    {
        public int? PriorityId { get; set; }
    }
}

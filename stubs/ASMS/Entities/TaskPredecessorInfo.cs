// Stand-in for the maker's Renlaza.ASMS.Entities.TaskPredecessorInfo: the members the project calls.
namespace Renlaza.ASMS.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class TaskPredecessorInfo
    {
        public int? PredecesorId { get; set; }

        public int? SuccesorId { get; set; }
    }
}

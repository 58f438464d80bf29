// Stand-in for the maker's Renlaza.ASMS.Entities.TaskStatusInfo: the members the project calls.
namespace Renlaza.ASMS.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class TaskStatusInfo
    {
        public bool? Block { get; set; }

        public bool? Depend { get; set; }

        public int StatusId { get; set; }

        public string StatusName { get; set; }

        public int? TaskId { get; set; }
    }
}

// Stand-in for the maker's Renlaza.ASMS.Entities.TaskInfo: the members the project calls.
namespace Renlaza.ASMS.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class TaskInfo
    {
        public int? Duration { get; set; }

        public DateTime? EndDate { get; set; }

        public int Id { get; set; }

        public string Name { get; set; }

        public DateTime? StartDate { get; set; }
    }
}

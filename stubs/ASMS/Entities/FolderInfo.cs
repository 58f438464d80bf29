// Stand-in for the maker's Renlaza.ASMS.Entities.FolderInfo: the members the project calls.
namespace Renlaza.ASMS.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class FolderInfo
    {
        public string Hierarchy { get; set; }

        public int Id { get; set; }

        public int? ImageIndex { get; set; }

        public string Name { get; set; }

        public int ParentId { get; set; }

        public int ProjectId { get; set; }

        public int StatusId { get; set; }

        public string StatusName { get; set; }
    }
}

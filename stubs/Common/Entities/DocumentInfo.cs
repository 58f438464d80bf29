// Stand-in for the maker's Renlaza.Common.Entities.DocumentInfo: the members the project calls.
namespace Renlaza.Common.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class DocumentInfo
    {
        public int CreatedBy { get; set; }

        public DateTime? CreationDate { get; set; }

        public string Description { get; set; }

        public int Id { get; set; }

        public bool IsPublic { get; set; }

        public object LastModifiedUsername { get; set; }

        public string Name { get; set; }

        public long Size { get; set; }
    }
}

// Stand-in for the maker's Renlaza.Common.Entities.AlertCategoryInfo: the members the project calls.
namespace Renlaza.Common.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class AlertCategoryInfo
    {
        public int ConceptId { get; set; }

        public int Id { get; set; }

        public bool IsActive { get; set; }

        public string Name { get; set; }

        public int ParentId { get; set; }

        public string Severity { get; set; }

        public string Template { get; set; }
    }
}

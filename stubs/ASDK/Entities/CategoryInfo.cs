// Stand-in for the maker's Renlaza.ASDK.Entities.CategoryInfo: the members the project calls.
namespace Renlaza.ASDK.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class CategoryInfo
    {
        public string Hierarchy { get; set; }

        public int Id { get; set; }

        public string ImageIndex { get; set; }

        public string Name { get; set; }

        public int? ParentId { get; set; }

        public int ServiceId { get; set; }

        public int StatusId { get; set; }
    }
}

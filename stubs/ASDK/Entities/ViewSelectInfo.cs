// Stand-in for the maker's Renlaza.ASDK.Entities.ViewSelectInfo: the members the project calls.
namespace Renlaza.ASDK.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class ViewSelectInfo
    {
        public int ColumnId { get; set; }

        public int Id { get; set; }

        public string Key { get; set; }

        public string Member { get; set; }

        public string Name { get; set; }

        public int? Position { get; set; }

        public int ViewId { get; set; }
    }
}

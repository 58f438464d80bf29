// Stand-in for the maker's Renlaza.ASDK.Entities.ViewInfo: the members the project calls.
namespace Renlaza.ASDK.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class ViewInfo
    {
        public string Description { get; set; }

        public int Id { get; set; }

        public int? ModelId { get; set; }

        public string Name { get; set; }

        public int? ProjectId { get; set; }

        public string SelectClause { get; set; }

        public Renlaza.ASMS.Entities.RenlazaType Type { get; set; }

        public string WhereClause { get; set; }
    }
}

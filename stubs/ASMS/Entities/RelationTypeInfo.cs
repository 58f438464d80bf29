// Stand-in for the maker's Renlaza.ASMS.Entities.RelationTypeInfo: the members the project calls.
namespace Renlaza.ASMS.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class RelationTypeInfo
    {
        public int Id { get; set; }

        public bool IsBuiltin { get; set; }

        public bool IsReverse { get; set; }

        public string SourceName { get; set; }

        public RenlazaType SourceType { get; set; }

        public string TargetName { get; set; }

        public RenlazaType TargetType { get; set; }
    }
}

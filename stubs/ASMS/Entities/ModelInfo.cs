// Stand-in for the maker's Renlaza.ASMS.Entities.ModelInfo: the members the project calls.
namespace Renlaza.ASMS.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class ModelInfo
    {
        public string Description { get; set; }

        public int Id { get; set; }

        public string Name { get; set; }

        public string Script { get; set; }

        public RenlazaType Type { get; set; }
    }
}

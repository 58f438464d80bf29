// Stand-in for the maker's Renlaza.ASMS.Entities.StatusInfo: the members the project calls.
namespace Renlaza.ASMS.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class StatusInfo
    {
        public string BackgroundColorRgb { get; set; }

        public string Description { get; set; }

        public string ForegroundColorRgb { get; set; }

        public int Id { get; set; }

        public bool IsFinal { get; set; }

        public string Name { get; set; }

        public RenlazaType? Type { get; set; }
    }
}

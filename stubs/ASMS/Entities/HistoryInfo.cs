// Stand-in for the maker's Renlaza.ASMS.Entities.HistoryInfo: the members the project calls.
namespace Renlaza.ASMS.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class HistoryInfo
    {
        public string ActionName { get; set; }

        public DateTime? Date { get; set; }

        public string Description { get; set; }

        public string DescriptionNoHtml { get; set; }

        public int ItemId { get; set; }

        public string ItemRev { get; set; }

        public RenlazaType ItemType { get; set; }

        public NoteType Type { get; set; }

        public int UserId { get; set; }

        public string UserName { get; set; }

        public bool Visible { get; set; }
    }
}

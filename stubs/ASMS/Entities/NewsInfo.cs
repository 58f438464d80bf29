// Stand-in for the maker's Renlaza.ASMS.Entities.NewsInfo: the members the project calls.
namespace Renlaza.ASMS.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class NewsInfo
    {
        public string Body { get; set; }

        public int Id { get; set; }

        public DateTime? NewsDate { get; set; }

        public int? Order { get; set; }

        public int ProjectId { get; set; }

        public DateTime? PublishDate { get; set; }

        public string Subtitle { get; set; }

        public string Title { get; set; }

        public int UserId { get; set; }

        public int Visible { get; set; }
    }
}

// Stand-in for the maker's Renlaza.Common.Entities.AlertInfo: the members the project calls.
namespace Renlaza.Common.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class AlertInfo
    {
        public int CategoryId { get; set; }

        public DateTime? CreationDate { get; set; }

        public string Description { get; set; }

        public string Detail { get; set; }

        public int Id { get; set; }

        public int ItemId { get; set; }

        public int ProjectId { get; set; }

        public string Severity { get; set; }

        public AlertStatusCode Status { get; set; }

        public string Title { get; set; }
    }
}

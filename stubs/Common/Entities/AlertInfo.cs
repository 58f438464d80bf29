// Stand-in for the maker's Renlaza.Common.Entities.AlertInfo: the members the project calls.
namespace Renlaza.Common.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class AlertInfo
    {
        public int /*guess*/ CategoryId { get; set; }

        public DateTime? CreationDate { get; set; }

        public string /*guess*/ Description { get; set; }

        public string /*guess*/ Detail { get; set; }

        public int /*guess*/ Id { get; set; }

        public int /*guess*/ ItemId { get; set; }

        public int /*guess*/ ProjectId { get; set; }

        public string /*guess*/ Severity { get; set; }

        public AlertStatusCode Status { get; set; }

        public string /*guess*/ Title { get; set; }
    }
}

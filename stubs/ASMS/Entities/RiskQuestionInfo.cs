// Stand-in for the maker's Renlaza.ASMS.Entities.RiskQuestionInfo: the members the project calls.
namespace Renlaza.ASMS.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class RiskQuestionInfo
    {
        public int Id { get; set; }

        public int NegativeScore { get; set; }

        public int PositiveScore { get; set; }

        public string Question { get; set; }

        public int? RiskId { get; set; }
    }
}

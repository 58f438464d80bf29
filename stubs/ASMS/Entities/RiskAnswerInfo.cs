// Stand-in for the maker's Renlaza.ASMS.Entities.RiskAnswerInfo: the members the project calls.
namespace Renlaza.ASMS.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class RiskAnswerInfo
    {
        public int ItemId { get; set; }

        public int QuestionId { get; set; }

        public int? Response { get; set; }

        public int? UserId { get; set; }

        public string UserName { get; set; }
    }
}

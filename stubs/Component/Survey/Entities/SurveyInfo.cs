// Stand-in for the maker's Renlaza.Component.Survey.Entities.SurveyInfo: a survey sent for a case.
namespace Renlaza.Component.Survey.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class SurveyInfo
    {
        public DateTime? EndDate { get; set; }

        public int Id { get; set; }

        public bool IsAnswered { get; set; }

        public string Name { get; set; }

        public SurveyStatusCode StatusCode { get; set; }
    }
}

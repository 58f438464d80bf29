// Stand-in for the maker's Renlaza.Component.Survey.Entities.SurveyUserInfo: one respondent of a survey.
namespace Renlaza.Component.Survey.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class SurveyUserInfo
    {
        public string DataConcept { get; set; }

        public string Token { get; set; }

        public int? UserId { get; set; }
    }
}

// Stand-in for the maker's Renlaza.Component.Survey.Web.Ws types that the project names (members in the files beside).
namespace Renlaza.Component.Survey.Web.Ws
{
    using System;
    using System.Collections.Generic;

    public partial class SurveyService
    {
    }
}

// Stand-in for the maker's Renlaza.ASMS.Interfaces.ISurvey: the members the project calls.
namespace Renlaza.ASMS.Interfaces
{
    using System;
    using System.Collections.Generic;

    public partial interface ISurvey
    {
        List<Renlaza.Component.Survey.Entities.SurveyUserInfo> GetRespondents(int id);

        List<Renlaza.Component.Survey.Entities.SurveyInfo> ListbyItem(int id, Renlaza.ASMS.Entities.RenlazaType? type);

        List<Renlaza.Component.Survey.Entities.SurveyInfo> ListbyUser(int userId);
    }
}

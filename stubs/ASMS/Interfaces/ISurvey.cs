// Stand-in for the maker's Renlaza.ASMS.Interfaces.ISurvey: the members the project calls.
namespace Renlaza.ASMS.Interfaces
{
    using System;
    using System.Collections.Generic;

    public partial interface ISurvey
    {
        object /*guess*/ GetRespondents(object id);

        object /*guess*/ ListbyItem(int id, Renlaza.ASMS.Entities.RenlazaType? type);
    }
}

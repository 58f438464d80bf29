// Stand-in for the maker's Renlaza.ASMS.Interfaces.ISetting: the members the project calls.
namespace Renlaza.ASMS.Interfaces
{
    using System;
    using System.Collections.Generic;

    public partial interface ISetting
    {
        List<Renlaza.ASMS.Entities.SettingInfo> List(Renlaza.Common.Entities.ApplicationCode _AppicationCode);

        List<Renlaza.ASMS.Entities.SettingInfo> List(Renlaza.Common.Entities.ApplicationCode value, int? projectId, Renlaza.ASMS.Entities.RenlazaType? type);
    }
}

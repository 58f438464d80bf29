// Stand-in for the maker's Renlaza.ASMS.Interfaces.ITimes: the members the project calls.
namespace Renlaza.ASMS.Interfaces
{
    using System;
    using System.Collections.Generic;

    public partial interface ITimes
    {
        List<Renlaza.ASMS.Entities.TimeInfo> ListbyModel(int modelId);

        List<Renlaza.ASMS.Entities.TimeDataInfo> ListData(int id, Renlaza.ASMS.Entities.RenlazaType? type, bool isClosed);

        List<Renlaza.ASMS.Entities.SearchField> ListSearchField(Renlaza.ASMS.Entities.RenlazaType itemType);
    }
}

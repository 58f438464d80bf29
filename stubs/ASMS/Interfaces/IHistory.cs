// Stand-in for the maker's Renlaza.ASMS.Interfaces.IHistory: the members the project calls.
namespace Renlaza.ASMS.Interfaces
{
    using System;
    using System.Collections.Generic;

    public partial interface IHistory
    {
        void AddNote(Renlaza.ASMS.Entities.HistoryInfo hist, bool _Closed);

        Renlaza.ASMS.Entities.HistoryInfo GetLastNote(object type, object id, bool p2);

        List<Renlaza.ASMS.Entities.HistoryInfo> ListNotes(Renlaza.ASMS.Entities.RenlazaType _ItemType, int itemId, bool closed);

        List<Renlaza.ASMS.Entities.HistoryInfo> ListPublicNotes(Renlaza.ASMS.Entities.RenlazaType _ItemType, int itemId, bool p2);
    }
}

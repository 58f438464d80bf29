// Stand-in for the maker's Renlaza.ASMS.Interfaces.IStatus: the members the project calls.
namespace Renlaza.ASMS.Interfaces
{
    using System;
    using System.Collections.Generic;

    public partial interface IStatus
    {
        Renlaza.ASMS.Entities.StatusInfo GetObject(int value);

        List<Renlaza.ASMS.Entities.StatusInfo> ListbyModel(Renlaza.ASMS.Entities.RenlazaType itemType, int id);

        List<Renlaza.ASMS.Entities.StatusInfo> ListInitialbyModel(Renlaza.ASMS.Entities.RenlazaType? itemType, int? id);

        List<Renlaza.ASMS.Entities.StatusInfo> ListInitialbyProject(Renlaza.ASMS.Entities.RenlazaType itemType, int id);

        List<Renlaza.ASMS.Entities.StatusReasonInfo> ListInitialReasons(int id);

        List<Renlaza.ASMS.Entities.StatusReasonInfo> ListReasonbyState(int id);

        List<Renlaza.ASMS.Entities.StatusReasonInfo> ListReasonbyState(int value, int id);

        List<Renlaza.ASMS.Entities.StatusInfo> ListSequencebyModel(int? value0, Renlaza.ASMS.Entities.RenlazaType type, int value2);

        List<Renlaza.ASMS.Entities.StatusInfo> ListSequencebyProject(int value, Renlaza.ASMS.Entities.RenlazaType itemType, int id);
    }
}

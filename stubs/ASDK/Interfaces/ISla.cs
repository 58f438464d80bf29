// Stand-in for the maker's Renlaza.ASDK.Interfaces.ISla: the members the project calls.
namespace Renlaza.ASDK.Interfaces
{
    using System;
    using System.Collections.Generic;

    public partial interface ISla
    {
        Renlaza.ASDK.Entities.SlaRelationInfo GetbyServiceandItem(int id, int value, Renlaza.ASMS.Entities.RenlazaType assetItem);

        List<Renlaza.ASDK.Entities.SlaInfo> List(int projectId, Renlaza.ASMS.Entities.RenlazaType ans);

        List<Renlaza.ASDK.Entities.SlaRelationInfo> ListRelationbyItem(object id, Renlaza.ASMS.Entities.RenlazaType group, object p2);

        List<Renlaza.ASDK.Entities.SlaRelationInfo> ListRelationbyService(int id, Renlaza.ASMS.Entities.RenlazaType _RelationType);

        List<Renlaza.ASDK.Entities.SlaRelationInfo> SearchItembyService(string criteria, int p1, int id, Renlaza.ASMS.Entities.RenlazaType provider);

        List<Renlaza.ASDK.Entities.SlaRelationInfo> SearchServicebyItem(string criteria, int id, int value, Renlaza.ASMS.Entities.RenlazaType user, Renlaza.ASMS.Entities.RenlazaType itemType);
    }
}

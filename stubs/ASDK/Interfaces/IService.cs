// Stand-in for the maker's Renlaza.ASDK.Interfaces.IService: the members the project calls.
namespace Renlaza.ASDK.Interfaces
{
    using System;
    using System.Collections.Generic;

    public partial interface IService
    {
        Renlaza.ASDK.Entities.ServiceInfo GetObject(int id);

        List<Renlaza.ASDK.Entities.ServiceInfo> List(int projectId);

        List<Renlaza.ASDK.Entities.ServiceInfo> ListbyCi(int value, int? projectId, Renlaza.ASMS.Entities.RenlazaType[] p2, object p3);

        List<Renlaza.ASDK.Entities.ServiceInfo> ListbyClient(int userId, int id);

        List<Renlaza.ASDK.Entities.ServiceInfo> ListbyClient(int value0, int value1, Renlaza.ASMS.Entities.RenlazaType[] p2, object p3);

        List<Renlaza.ASDK.Entities.ServiceInfo> ListbyCompany(int value, int? projectId, Renlaza.ASMS.Entities.RenlazaType[] p2, object p3);

        List<Renlaza.ASDK.Entities.ServiceInfo> ListbyFolder(int id, Renlaza.ASMS.Entities.RepositoryType serviceDesk);

        List<Renlaza.ASDK.Entities.ServiceInfo> ListResultSearch(List<Renlaza.ASDK.Entities.SearchCondition> search, object value, int projectId);

        List<Renlaza.ASDK.Entities.ServiceInfo> Search(string criteria, int id, Renlaza.ASMS.Entities.RenlazaType itemType, object p3, object p4, object p5);

        List<Renlaza.ASDK.Entities.ServiceInfo> SearchActive(string criteria, int id, Renlaza.ASMS.Entities.RenlazaType itemType, object p3, object p4);
    }
}

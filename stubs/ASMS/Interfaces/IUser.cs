// Stand-in for the maker's Renlaza.ASMS.Interfaces.IUser: the members the project calls.
namespace Renlaza.ASMS.Interfaces
{
    using System;
    using System.Collections.Generic;

    public partial interface IUser
    {
        void Add(Renlaza.ASMS.Entities.UserInfo user, int projectId, Renlaza.ASMS.Entities.RenlazaType _RegisterType);

        Renlaza.ASMS.Entities.UserInfo GetbyUserName(string userName);

        Renlaza.ASMS.Entities.UserInfo GetObject(int value);

        List<Renlaza.ASMS.Entities.UserInfo> ListAllClientbyCI(int id, int projectId, bool p2);

        List<Renlaza.ASMS.Entities.UserInfo> ListAllSpecialistbyGroup(int id, int projectId);

        List<Renlaza.ASMS.Entities.UserInfo> ListAvailableSpecialistbyGroup(int id, int? projectId);

        List<Renlaza.ASMS.Entities.UserInfo> ListSpecialistbyGroup(int id, int? projectId);

        List<Renlaza.ASMS.Entities.UserInfo> SearchAllSpecialistbyProject(string criteria, int id);

        List<Renlaza.ASMS.Entities.UserInfo> SearchClientbyCompany(string criteria, int value, int id);

        List<Renlaza.ASMS.Entities.UserInfo> SearchClientbyProject(string criteria, int id);

        List<Renlaza.ASMS.Entities.UserInfo> SearchClientbyProjects(string criteria, int[] projects, Renlaza.ASMS.Entities.PageInfo pageClient);

        List<Renlaza.ASMS.Entities.UserInfo> SearchbyItem(string criteria, int itemId, Renlaza.ASMS.Entities.RenlazaType itemType, int projectId);

        void Update(Renlaza.ASMS.Entities.UserInfo user, int[] projects, Renlaza.ASMS.Entities.RenlazaType _RegisterType);
    }
}

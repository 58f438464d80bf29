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

        List<Renlaza.ASMS.Entities.UserInfo> ListAvailableSpecialistbyGroup(int id, int p1);

        List<Renlaza.ASMS.Entities.UserInfo> ListSpecialistbyGroup(int id, int p1);

        object /*guess*/ SearchAllSpecialistbyProject(string criteria, int id);

        object /*guess*/ SearchClientbyCompany(string criteria, int value, int id);

        object /*guess*/ SearchClientbyProject(string criteria, int id);

        object /*guess*/ SearchClientbyProjects(string criteria, int[] projects, Renlaza.ASMS.Entities.PageInfo pageClient);
    }
}

// Stand-in for the maker's Renlaza.CMDB.Interfaces.ICI: the members the project calls.
namespace Renlaza.CMDB.Interfaces
{
    using System;
    using System.Collections.Generic;

    public partial interface ICI
    {
        void Add(Renlaza.CMDB.Entities.CIInfo requestInfo, int projectId);

        void AddArticle(int id, int relatedItemId, int relationTypeId);

        void AddCI(int relatedItemId, int id, int relationTypeId);

        void AddEvent(int id, int relatedItemId, int relationTypeId);

        void AddItem(int id, int relatedItemId, int relationTypeId);

        void AddUser(int userId, int id);

        void Delete(int id, int projectId);

        void DeleteArticle(int id, int relatedItemId, int value);

        void DeleteCI(int relatedItemId, int id, int relationTypeId);

        void DeleteItem(int id, int relatedItemId, int relationTypeId);

        void DeleteUser(int userId, int id);

        Renlaza.CMDB.Entities.CIInfo GetbyBaseLine(int baseLineId, int id);

        Renlaza.CMDB.Entities.CIInfo GetObject(int? id);

        List<Renlaza.CMDB.Entities.CIInfo> List(int[] projects, int[] folders, int[] stategories, Renlaza.ASMS.Entities.RenlazaType[] types, Renlaza.ASMS.Entities.PageInfo page, Renlaza.ASMS.Entities.RepositoryType _Repository);

        List<Renlaza.CMDB.Entities.CIInfo> ListbyArticle(int id, Renlaza.ASMS.Entities.RenlazaType value, Renlaza.ASMS.Entities.RepositoryType repository);

        List<Renlaza.CMDB.Entities.CIInfo> ListbyArticle(int id, int relationTypeId, Renlaza.ASMS.Entities.RepositoryType repository);

        List<Renlaza.CMDB.Entities.CIInfo> ListbyBaseLine(int value0, int value1);

        List<Renlaza.CMDB.Entities.CIInfo> ListbyChild(int id0, int id1, Renlaza.ASMS.Entities.RepositoryType request);

        List<Renlaza.CMDB.Entities.CIInfo> ListbyChild(int id, Renlaza.ASMS.Entities.RenlazaType relatedItemType, Renlaza.ASMS.Entities.RepositoryType repository);

        List<Renlaza.CMDB.Entities.CIInfo> ListbyItem(int id, Renlaza.ASMS.Entities.RenlazaType type);

        List<Renlaza.CMDB.Entities.CIInfo> ListbyItem(int _id, int _type, Renlaza.ASMS.Entities.RepositoryType _repository);

        List<Renlaza.CMDB.Entities.CIInfo> ListbyItem(int _id, Renlaza.ASMS.Entities.RenlazaType _type, Renlaza.ASMS.Entities.RepositoryType _repository);

        List<Renlaza.CMDB.Entities.CIInfo> ListbyParent(int id0, int id1, Renlaza.ASMS.Entities.RepositoryType request);

        List<Renlaza.CMDB.Entities.CIInfo> ListbyParent(int id, Renlaza.ASMS.Entities.RenlazaType relatedItemType, Renlaza.ASMS.Entities.RepositoryType repository);

        List<Renlaza.CMDB.Entities.CIInfo> ListbyResponsible(int id, int[] projectsArray, object p2, object p3, object p4, Renlaza.ASMS.Entities.PageInfo page, Renlaza.ASMS.Entities.RepositoryType value);

        void ReOpen(int id);

        List<Renlaza.CMDB.Entities.CIInfo> Search(string filter, int id, object p2, object p3, Renlaza.ASMS.Entities.RenlazaType ci);

        List<Renlaza.CMDB.Entities.CIInfo> Search(string criteria, int id, object p2, object p3, Renlaza.ASMS.Entities.RenlazaType service, object p5);

        List<Renlaza.CMDB.Entities.CIInfo> Search(string criteria, int[] projects, int[] p2, int[] p3, Renlaza.ASMS.Entities.RenlazaType[] projectRenlazaType, Renlaza.ASMS.Entities.PageInfo pageClient, Renlaza.ASMS.Entities.RepositoryType production);

        List<Renlaza.CMDB.Entities.CIInfo> SearchbyResponsible(string p0, int id, int[] projectsArray, object p3, object p4, object p5, Renlaza.ASMS.Entities.PageInfo page, Renlaza.ASMS.Entities.RepositoryType value);

        List<Renlaza.CMDB.Entities.CIInfo> SearchnoChild(string filter, int projectId, int id, int relationTypeId, Renlaza.ASMS.Entities.RenlazaType relatedItemType);

        List<Renlaza.CMDB.Entities.CIInfo> SearchnoItem(string criteria, int projectId, int id, int relationTypeId, Renlaza.ASMS.Entities.RenlazaType relatedItemType);

        void Update(Renlaza.CMDB.Entities.CIInfo ciInfo);

        void Update(object ci, object p1);
    }
}

// Stand-in for the maker's Renlaza.ASDK.Interfaces.IItems: the members the project calls.
namespace Renlaza.ASDK.Interfaces
{
    using System;
    using System.Collections.Generic;

    public partial interface IItems
    {
        void Add(Renlaza.ASDK.Entities.ItemInfo item);

        void AddAccounting(int id, int specialistId, double effortValue);

        void AddArticle(int id, int relatedItemId, int relationTypeId);

        void AddCI(int relatedItemId, int id, int relationTypeId);

        void AddEvent(int relatedItemId, int id, int relationTypeId);

        void AddItem(int value, int id, int relationTypeId);

        bool ConvertItem(Renlaza.ASDK.Entities.ItemInfo itemInfo, Renlaza.ASMS.Entities.RenlazaType newItemType);

        List<Renlaza.ASDK.Entities.ItemInfo> CountByGroup(object p0, int id, List<Renlaza.ASDK.Entities.SearchCondition> filters, object state, object view, int[] projects, Renlaza.ASMS.Entities.RenlazaType[] types, Renlaza.ASMS.Entities.RepositoryType repository);

        int CountCaseMatch(Renlaza.ASDK.Entities.ItemInfo itemInfo, object itemType);

        void Delete(int id);

        void DeleteArticle(int relatedItemId, int id, int value);

        void DeleteCI(int relatedItemId, int id, int relationTypeId);

        void DeleteItem(int relatedItemId, int id, int relationTypeId);

        string ExportIcs(int p0, DateTime value1, DateTime value2);

        string GetDescription(int? id);

        Renlaza.ASDK.Entities.ItemInfo GetObject(int? id);

        Renlaza.ASDK.Entities.ItemInfo GetResponsible(int id);

        Renlaza.ASDK.Entities.ItemInfo GetState(int id);

        bool HasPendingTask(int id);

        bool HasPendingTask(int id, int value);

        List<Renlaza.ASDK.Entities.ItemInfo> List(int[] p0, Renlaza.ASMS.Entities.RenlazaType[] p1);

        List<Renlaza.ASDK.Entities.ItemInfo> ListbyArticle(int id, Renlaza.ASMS.Entities.RenlazaType value, Renlaza.ASMS.Entities.RepositoryType repository);

        object /*guess*/ ListbyChild(object id, Renlaza.ASMS.Entities.RenlazaType task);

        List<Renlaza.ASDK.Entities.ItemInfo> ListbyChild(int id, int value, Renlaza.ASMS.Entities.RepositoryType all);

        List<Renlaza.ASDK.Entities.ItemInfo> ListbyCI(int id, Renlaza.ASMS.Entities.RenlazaType value, Renlaza.ASMS.Entities.RepositoryType repository);

        List<Renlaza.ASDK.Entities.ItemInfo> ListbyCI(int id, int[] projects, Renlaza.ASMS.Entities.RenlazaType[] types, Renlaza.ASMS.Entities.PageInfo pageInfo, Renlaza.ASMS.Entities.RepositoryType value);

        List<Renlaza.ASDK.Entities.ItemInfo> ListbyClient(int[] projects, Renlaza.ASMS.Entities.RenlazaType[] types, Renlaza.ASMS.Entities.PageInfo pageInfo, Renlaza.ASMS.Entities.RepositoryType _Repository);

        List<Renlaza.ASDK.Entities.ItemInfo> ListbyClient(int id, int[] projects, Renlaza.ASMS.Entities.RenlazaType[] types, Renlaza.ASMS.Entities.PageInfo pageInfo, Renlaza.ASMS.Entities.RepositoryType value);

        object /*guess*/ ListbyCompany(int id, int[] projects, Renlaza.ASMS.Entities.RenlazaType[] types, Renlaza.ASMS.Entities.PageInfo pageInfo, Renlaza.ASMS.Entities.RepositoryType value);

        object /*guess*/ ListbyParent(object id, Renlaza.ASMS.Entities.RenlazaType task);

        List<Renlaza.ASDK.Entities.ItemInfo> ListbyParent(int id, int value, Renlaza.ASMS.Entities.RepositoryType all);

        List<Renlaza.ASDK.Entities.ItemInfo> ListbyTypes(Renlaza.ASMS.Entities.RenlazaType type, Renlaza.ASMS.Entities.RenlazaType project, int projectId);

        object /*guess*/ ListCaseMatch(object itemInfo, object itemType, Renlaza.ASMS.Entities.RepositoryType _Repository, Renlaza.ASMS.Entities.PageInfo page);

        object /*guess*/ ListFSC(int? id, object p1);

        object /*guess*/ ListFSC(int? id, DateTime value1, DateTime value2, object p3);

        object /*guess*/ ListFSCbyUser(int? id, object p1);

        object /*guess*/ ListFSCbyUser(int? id, DateTime value1, DateTime value2, object p3);

        object /*guess*/ ReOpen(int id);

        void Route(object routingManualInfo);

        object /*guess*/ Search(string listSearch, int[] projects, Renlaza.ASMS.Entities.RenlazaType[] tabTypes);

        List<Renlaza.ASDK.Entities.ItemInfo> Search(List<Renlaza.ASDK.Entities.SearchCondition> searchConditionList, int[] projects, Renlaza.ASMS.Entities.RenlazaType[] types, Renlaza.ASMS.Entities.PageInfo pageInfo, Renlaza.ASMS.Entities.RepositoryType _Repository);

        object /*guess*/ Search(System.Linq.Expressions.BinaryExpression p0, int[] projectProject, Renlaza.ASMS.Entities.RenlazaType[] itemType, Renlaza.ASMS.Entities.PageInfo page, Renlaza.ASMS.Entities.RepositoryType repository, Renlaza.Common.Entities.AccessLevel access);

        List<Renlaza.ASDK.Entities.ItemInfo> SearchbyCI(string criteria, int id, int[] projects, Renlaza.ASMS.Entities.RenlazaType[] types, Renlaza.ASMS.Entities.PageInfo pageInfo, Renlaza.ASMS.Entities.RepositoryType value);

        List<Renlaza.ASDK.Entities.ItemInfo> SearchbyClient(string conditions, int[] projects, Renlaza.ASMS.Entities.RenlazaType[] types, Renlaza.ASMS.Entities.PageInfo pageInfo, Renlaza.ASMS.Entities.RepositoryType _Repository);

        List<Renlaza.ASDK.Entities.ItemInfo> SearchbyClient(string criteria, int id, int[] projects, Renlaza.ASMS.Entities.RenlazaType[] types, Renlaza.ASMS.Entities.PageInfo pageInfo, Renlaza.ASMS.Entities.RepositoryType value);

        object /*guess*/ SearchbyCompany(string criteria, int id, int[] projects, Renlaza.ASMS.Entities.RenlazaType[] types, Renlaza.ASMS.Entities.PageInfo pageInfo, Renlaza.ASMS.Entities.RepositoryType value);

        object /*guess*/ SearchnoChild(string criteria, int projectId, int id, int relationTypeId, Renlaza.ASMS.Entities.RenlazaType relatedItemType);

        void Update(Renlaza.ASDK.Entities.ItemInfo item);

        object /*guess*/ View(int viewId, List<Renlaza.ASDK.Entities.SearchCondition> searchConditionList, int[] projects, Renlaza.ASMS.Entities.RenlazaType[] types, Renlaza.ASMS.Entities.PageInfo pageInfo, Renlaza.ASMS.Entities.RepositoryType _Repository);

        List<Renlaza.ASDK.Entities.ItemInfo> View(int id, List<Renlaza.ASDK.Entities.SearchCondition> filters, string filterText, int[] projects, Renlaza.ASMS.Entities.RenlazaType[] types, Renlaza.ASMS.Entities.PageInfo page, Renlaza.ASMS.Entities.RepositoryType repository);

        List<Renlaza.ASDK.Entities.ItemInfo> ViewBasic(int viewId, List<Renlaza.ASDK.Entities.SearchCondition> searchConditionList, int[] projects, Renlaza.ASMS.Entities.RenlazaType[] types, Renlaza.ASMS.Entities.PageInfo pageInfo, Renlaza.ASMS.Entities.RepositoryType _Repository);

        List<Renlaza.ASDK.Entities.ItemInfo> ViewBasic(int id, List<Renlaza.ASDK.Entities.SearchCondition> filters, string filterText, int[] projects, Renlaza.ASMS.Entities.RenlazaType[] types, Renlaza.ASMS.Entities.PageInfo page, Renlaza.ASMS.Entities.RepositoryType repository);
    }
}

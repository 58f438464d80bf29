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

        List<Renlaza.ASDK.Entities.ItemInfo> CountByGroup(System.Linq.Expressions.Expression<Func<Renlaza.ASDK.Entities.ItemInfo, object>> groupBy, int id, List<Renlaza.ASDK.Entities.SearchCondition> filters, Renlaza.ASMS.Entities.GroupingProperty grouping, Renlaza.ASMS.Entities.Board board, int[] projects, Renlaza.ASMS.Entities.RenlazaType[] types, Renlaza.ASMS.Entities.RepositoryType repository);

        int CountCaseMatch(Renlaza.ASDK.Entities.ItemInfo itemInfo, Renlaza.ASMS.Entities.RenlazaType itemType);

        void Delete(int id);

        void DeleteArticle(int relatedItemId, int id, int value);

        void DeleteCI(int relatedItemId, int id, int relationTypeId);

        void DeleteItem(int relatedItemId, int id, int relationTypeId);

        string ExportIcs(int p0, DateTime value1, DateTime value2);

        string GetDescription(int? id);

        Renlaza.ASDK.Entities.ItemInfo GetObject(int? _id);

        Renlaza.ASDK.Entities.ItemInfo GetResponsible(int id);

        Renlaza.ASDK.Entities.ItemInfo GetState(int id);

        bool HasPendingTask(int id);

        bool HasPendingTask(int id, int value);

        List<Renlaza.ASDK.Entities.ItemInfo> List(int[] p0, Renlaza.ASMS.Entities.RenlazaType[] p1);

        List<Renlaza.ASDK.Entities.ItemInfo> ListbyArticle(int id, Renlaza.ASMS.Entities.RenlazaType value, Renlaza.ASMS.Entities.RepositoryType repository);

        List<Renlaza.ASDK.Entities.ItemInfo> ListbyArticle(int id, int relationTypeId, Renlaza.ASMS.Entities.RepositoryType repository);

        List<Renlaza.ASDK.Entities.ItemInfo> ListbyChild(int id, Renlaza.ASMS.Entities.RenlazaType type);

        List<Renlaza.ASDK.Entities.ItemInfo> ListbyChild(int _child, int _type, Renlaza.ASMS.Entities.RepositoryType _repository);

        List<Renlaza.ASDK.Entities.ItemInfo> ListbyChild(int _child, Renlaza.ASMS.Entities.RenlazaType _type, Renlaza.ASMS.Entities.RepositoryType _repository);

        List<Renlaza.ASDK.Entities.ItemInfo> ListbyChild(int _child, Renlaza.ASMS.Entities.RenlazaType[] _type, Renlaza.ASMS.Entities.RepositoryType _repository);

        List<Renlaza.ASDK.Entities.ItemInfo> ListbyCI(int id, Renlaza.ASMS.Entities.RenlazaType value, Renlaza.ASMS.Entities.RepositoryType repository);

        List<Renlaza.ASDK.Entities.ItemInfo> ListbyCI(int id, int relationTypeId, Renlaza.ASMS.Entities.RepositoryType repository);

        List<Renlaza.ASDK.Entities.ItemInfo> ListbyCI(int id, int[] projects, Renlaza.ASMS.Entities.RenlazaType[] types, Renlaza.ASMS.Entities.PageInfo pageInfo, Renlaza.ASMS.Entities.RepositoryType value);

        List<Renlaza.ASDK.Entities.ItemInfo> ListbyClient(int[] projects, Renlaza.ASMS.Entities.RenlazaType[] types, Renlaza.ASMS.Entities.PageInfo pageInfo, Renlaza.ASMS.Entities.RepositoryType _Repository);

        List<Renlaza.ASDK.Entities.ItemInfo> ListbyClient(int id, int[] projects, Renlaza.ASMS.Entities.RenlazaType[] types, Renlaza.ASMS.Entities.PageInfo pageInfo, Renlaza.ASMS.Entities.RepositoryType value);

        List<Renlaza.ASDK.Entities.ItemInfo> ListbyCompany(int id, int[] projects, Renlaza.ASMS.Entities.RenlazaType[] types, Renlaza.ASMS.Entities.PageInfo pageInfo, Renlaza.ASMS.Entities.RepositoryType value);

        List<Renlaza.ASDK.Entities.ItemInfo> ListbyParent(int id, Renlaza.ASMS.Entities.RenlazaType type);

        List<Renlaza.ASDK.Entities.ItemInfo> ListbyParent(int _id, int _type, Renlaza.ASMS.Entities.RepositoryType _repository);

        List<Renlaza.ASDK.Entities.ItemInfo> ListbyParent(int _id, Renlaza.ASMS.Entities.RenlazaType _type, Renlaza.ASMS.Entities.RepositoryType _repository);

        List<Renlaza.ASDK.Entities.ItemInfo> ListbyParent(int _id, Renlaza.ASMS.Entities.RenlazaType[] _type, Renlaza.ASMS.Entities.RepositoryType _repository);

        List<Renlaza.ASDK.Entities.ItemInfo> ListbyTypes(Renlaza.ASMS.Entities.RenlazaType type, Renlaza.ASMS.Entities.RenlazaType project, int projectId);

        List<Renlaza.ASDK.Entities.ItemInfo> ListCaseMatch(Renlaza.ASDK.Entities.ItemInfo itemInfo, Renlaza.ASMS.Entities.RenlazaType itemType, Renlaza.ASMS.Entities.RepositoryType _Repository, Renlaza.ASMS.Entities.PageInfo page);

        List<Renlaza.ASDK.Entities.ItemInfo> ListFSC(int? id, object p1);

        List<Renlaza.ASDK.Entities.ItemInfo> ListFSC(int? id, DateTime value1, DateTime value2, object p3);

        List<Renlaza.ASDK.Entities.ItemInfo> ListFSCbyUser(int? id, object p1);

        List<Renlaza.ASDK.Entities.ItemInfo> ListFSCbyUser(int? id, DateTime value1, DateTime value2, object p3);

        int? ReOpen(int id);

        void Route(Renlaza.ASMS.Entities.RoutingManualInfo routingManualInfo);

        List<Renlaza.ASDK.Entities.ItemInfo> Search(List<Renlaza.ASDK.Entities.SearchCondition> listSearch, int[] projects, Renlaza.ASMS.Entities.RenlazaType[] tabTypes);

        List<Renlaza.ASDK.Entities.ItemInfo> Search(List<Renlaza.ASDK.Entities.SearchCondition> searchConditionList, int[] projects, Renlaza.ASMS.Entities.RenlazaType[] types, Renlaza.ASMS.Entities.PageInfo pageInfo, Renlaza.ASMS.Entities.RepositoryType _Repository);

        List<Renlaza.ASDK.Entities.ItemInfo> Search(string filterText, int[] projects, Renlaza.ASMS.Entities.RenlazaType[] types, Renlaza.ASMS.Entities.PageInfo pageInfo, Renlaza.ASMS.Entities.RepositoryType repository);

        List<Renlaza.ASDK.Entities.ItemInfo> Search(System.Linq.Expressions.Expression<Func<Renlaza.ASDK.Entities.ItemInfo, bool>> filter, int[] projectProject, Renlaza.ASMS.Entities.RenlazaType[] itemType, Renlaza.ASMS.Entities.PageInfo page, Renlaza.ASMS.Entities.RepositoryType repository, Renlaza.Common.Entities.AccessLevel access);

        List<Renlaza.ASDK.Entities.ItemInfo> SearchbyCI(string criteria, int id, int[] projects, Renlaza.ASMS.Entities.RenlazaType[] types, Renlaza.ASMS.Entities.PageInfo pageInfo, Renlaza.ASMS.Entities.RepositoryType value);

        List<Renlaza.ASDK.Entities.ItemInfo> SearchbyClient(List<Renlaza.ASDK.Entities.SearchCondition> conditions, int[] projects, Renlaza.ASMS.Entities.RenlazaType[] types, Renlaza.ASMS.Entities.PageInfo pageInfo, Renlaza.ASMS.Entities.RepositoryType _Repository);

        List<Renlaza.ASDK.Entities.ItemInfo> SearchbyClient(string conditions, int[] projects, Renlaza.ASMS.Entities.RenlazaType[] types, Renlaza.ASMS.Entities.PageInfo pageInfo, Renlaza.ASMS.Entities.RepositoryType _Repository);

        List<Renlaza.ASDK.Entities.ItemInfo> SearchbyClient(string criteria, int id, int[] projects, Renlaza.ASMS.Entities.RenlazaType[] types, Renlaza.ASMS.Entities.PageInfo pageInfo, Renlaza.ASMS.Entities.RepositoryType value);

        List<Renlaza.ASDK.Entities.ItemInfo> SearchbyCompany(string criteria, int id, int[] projects, Renlaza.ASMS.Entities.RenlazaType[] types, Renlaza.ASMS.Entities.PageInfo pageInfo, Renlaza.ASMS.Entities.RepositoryType value);

        List<Renlaza.ASDK.Entities.ItemInfo> SearchnoChild(string criteria, int projectId, int id, int relationTypeId, Renlaza.ASMS.Entities.RenlazaType relatedItemType);

        void Update(Renlaza.ASDK.Entities.ItemInfo item);

        List<Renlaza.ASDK.Entities.ItemInfo> View(int viewId, List<Renlaza.ASDK.Entities.SearchCondition> searchConditionList, int[] projects, Renlaza.ASMS.Entities.RenlazaType[] types, Renlaza.ASMS.Entities.PageInfo pageInfo, Renlaza.ASMS.Entities.RepositoryType _Repository);

        List<Renlaza.ASDK.Entities.ItemInfo> View(int id, List<Renlaza.ASDK.Entities.SearchCondition> filters, string filterText, int[] projects, Renlaza.ASMS.Entities.RenlazaType[] types, Renlaza.ASMS.Entities.PageInfo page, Renlaza.ASMS.Entities.RepositoryType repository);

        List<Renlaza.ASDK.Entities.ItemInfo> ViewBasic(int viewId, List<Renlaza.ASDK.Entities.SearchCondition> searchConditionList, int[] projects, Renlaza.ASMS.Entities.RenlazaType[] types, Renlaza.ASMS.Entities.PageInfo pageInfo, Renlaza.ASMS.Entities.RepositoryType _Repository);

        List<Renlaza.ASDK.Entities.ItemInfo> ViewBasic(int id, List<Renlaza.ASDK.Entities.SearchCondition> filters, string filterText, int[] projects, Renlaza.ASMS.Entities.RenlazaType[] types, Renlaza.ASMS.Entities.PageInfo page, Renlaza.ASMS.Entities.RepositoryType repository);
    }
}

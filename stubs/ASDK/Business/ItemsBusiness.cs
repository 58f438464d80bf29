// Stand-in for the maker's ASDK items business service: in-memory, over the stand-in's store.
namespace Renlaza.ASDK.Business
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Text;
    using Renlaza.ASDK.Entities;
    using Renlaza.ASDK.Interfaces;
    using Renlaza.ASMS.Entities;
    using Renlaza.Common.Entities;
    using Renlaza.Stubs;

    /// <summary>
    /// The items (cases, tasks, changes...) in the store's ItemInfo list, their links to other
    /// items, CIs, articles and events (AsdkItemRelation, AsdkItemCIRelation,
    /// AsdkItemArticleRelation, AsdkItemEventRelation) and the effort recorded on them
    /// (AsdkItemEffort). Items read are copies with their names filled from the store.
    /// </summary>
    public class ItemsBusiness : IItems
    {
        private static readonly object Sync = new object();

        /// <summary>
        /// Saves a new item: gives it its Id, its number in the project (IdbyProject) when it has
        /// none, version 1, open and opened now; its additional field values are stored.
        /// </summary>
        public void Add(ItemInfo item)
        {
            if (item == null)
            {
                throw new ArgumentNullException(nameof(item));
            }

            if (item.AuthorId == 0)
            {
                item.AuthorId = Generic.GetCurrentUser() ?? 0;
            }

            lock (Sync)
            {
                if (string.IsNullOrEmpty(item.IdbyProject))
                {
                    item.IdbyProject = NextNumber(item.ProjectId).ToString(CultureInfo.InvariantCulture);
                }

                item.CreatedDate = item.CreatedDate ?? DateTime.Now;
                item.OpenedDate = item.OpenedDate ?? item.CreatedDate;
                item.ModifiedDate = item.CreatedDate;
                item.Rev = 1;
                item.isClosed = IsFinal(item.StateId) ?? item.isClosed;
                item.ClosedDate = item.isClosed ? item.ClosedDate ?? DateTime.Now : (DateTime?)null;
                item.TypeName = item.Type.ToString();
                item.Id = 0;
                Store.Add(item);
            }

            AsdkQuery.SaveAdditionals(item.Additionals, item.Id, item.Type);
        }

        /// <summary>
        /// Records effort (minutes) of a specialist on the item and adds it to the item's current time.
        /// </summary>
        public void AddAccounting(int id, int specialistId, double effortValue)
        {
            var item = Stored(id);
            if (effortValue <= 0 || double.IsNaN(effortValue) || double.IsInfinity(effortValue))
            {
                throw new ArgumentException("InvalidEffortValue");
            }

            lock (Sync)
            {
                Store.Add(new AsdkItemEffort { ItemId = id, SpecialistId = specialistId, Minutes = effortValue, Date = DateTime.Now });
                item.CurrentTime = (item.CurrentTime ?? 0) + effortValue;
            }
        }

        /// <summary>
        /// Links the item to the article with the relation type (once).
        /// </summary>
        public void AddArticle(int id, int relatedItemId, int relationTypeId)
        {
            Stored(id);
            if (Store.Find<ASS.Entities.ArticleInfo>(relatedItemId) == null)
            {
                throw new ArgumentException("InvalidArticleId");
            }

            lock (Sync)
            {
                if (!Store.Table<AsdkItemArticleRelation>().Any(x => x.ItemId == id && x.ArticleId == relatedItemId && x.RelationTypeId == relationTypeId))
                {
                    Store.Add(new AsdkItemArticleRelation { ItemId = id, ArticleId = relatedItemId, RelationTypeId = relationTypeId });
                }
            }
        }

        /// <summary>
        /// Links the item (first) to the configuration item (second) with the relation type (once).
        /// </summary>
        public void AddCI(int relatedItemId, int id, int relationTypeId)
        {
            Stored(relatedItemId);
            if (Store.Find<CMDB.Entities.CIInfo>(id) == null)
            {
                throw new ArgumentException("InvalidCIId");
            }

            lock (Sync)
            {
                if (!Store.Table<AsdkItemCIRelation>().Any(x => x.ItemId == relatedItemId && x.CiId == id && x.RelationTypeId == relationTypeId))
                {
                    Store.Add(new AsdkItemCIRelation { ItemId = relatedItemId, CiId = id, RelationTypeId = relationTypeId });
                }
            }
        }

        /// <summary>
        /// Links the item (first) to the event (second) with the relation type (once).
        /// </summary>
        public void AddEvent(int relatedItemId, int id, int relationTypeId)
        {
            Stored(relatedItemId);
            if (Store.Find<EventInfo>(id) == null)
            {
                throw new ArgumentException("InvalidEventId");
            }

            lock (Sync)
            {
                if (!Store.Table<AsdkItemEventRelation>().Any(x => x.ItemId == relatedItemId && x.EventId == id && x.RelationTypeId == relationTypeId))
                {
                    Store.Add(new AsdkItemEventRelation { ItemId = relatedItemId, EventId = id, RelationTypeId = relationTypeId });
                }
            }
        }

        /// <summary>
        /// Links the parent item (first) to the child item (second) with the relation type (once).
        /// </summary>
        public void AddItem(int value, int id, int relationTypeId)
        {
            Stored(value);
            Stored(id);
            if (value == id)
            {
                throw new ArgumentException("InvalidRelation");
            }

            lock (Sync)
            {
                if (!Store.Table<AsdkItemRelation>().Any(x => x.ParentId == value && x.ChildId == id && x.RelationTypeId == relationTypeId))
                {
                    Store.Add(new AsdkItemRelation { ParentId = value, ChildId = id, RelationTypeId = relationTypeId });
                }
            }
        }

        /// <summary>
        /// Makes the stored item one of the new type; false when there is no such item or it is
        /// already of that type.
        /// </summary>
        public bool ConvertItem(ItemInfo itemInfo, RenlazaType newItemType)
        {
            var item = itemInfo == null ? null : Store.Find<ItemInfo>(itemInfo.Id);
            if (item == null || item.Type == newItemType)
            {
                return false;
            }

            lock (Sync)
            {
                item.Type = newItemType;
                item.TypeName = newItemType.ToString();
                item.ModifiedDate = DateTime.Now;
                item.Rev = (item.Rev ?? 0) + 1;
            }

            return true;
        }

        /// <summary>
        /// The items of the view (with the filters, projects, types and repository) grouped by the
        /// projected members: one item per group (the group's first, names filled) with the number
        /// of items of the group in AddInt1, the largest groups first. The grouping and board only
        /// name what the projection already says and are not read.
        /// </summary>
        public List<ItemInfo> CountByGroup(Expression<Func<ItemInfo, object>> groupBy, int id, List<SearchCondition> filters, GroupingProperty grouping, Board board, int[] projects, RenlazaType[] types, RepositoryType repository)
        {
            var key = groupBy.Compile();
            return ViewQuery(id, filters, null, projects, types, repository)
                .GroupBy(key)
                .Select(g =>
                {
                    var first = Described(g.First());
                    first.AddInt1 = g.Count();
                    return first;
                })
                .OrderByDescending(x => x.AddInt1)
                .ToList();
        }

        /// <summary>
        /// The number of items similar to the given one (see <see cref="ListCaseMatch"/>).
        /// </summary>
        public int CountCaseMatch(ItemInfo itemInfo, RenlazaType itemType)
        {
            return CaseMatches(itemInfo, itemType, null).Count();
        }

        /// <summary>
        /// Deletes the item with its links, effort and additional field values.
        /// </summary>
        public void Delete(int id)
        {
            lock (Sync)
            {
                if (!Store.Remove<ItemInfo>(id))
                {
                    throw new ArgumentException("InvalidItemId");
                }

                Store.Table<AsdkItemRelation>().RemoveAll(x => x.ParentId == id || x.ChildId == id);
                Store.Table<AsdkItemCIRelation>().RemoveAll(x => x.ItemId == id);
                Store.Table<AsdkItemArticleRelation>().RemoveAll(x => x.ItemId == id);
                Store.Table<AsdkItemEventRelation>().RemoveAll(x => x.ItemId == id);
                Store.Table<AsdkItemEffort>().RemoveAll(x => x.ItemId == id);
            }
        }

        /// <summary>
        /// Removes the link of the item (first) to the article (second) with the relation type.
        /// </summary>
        public void DeleteArticle(int relatedItemId, int id, int value)
        {
            Unlink(Store.Table<AsdkItemArticleRelation>(), x => x.ItemId == relatedItemId && x.ArticleId == id && x.RelationTypeId == value);
        }

        /// <summary>
        /// Removes the link of the item (first) to the configuration item (second) with the relation type.
        /// </summary>
        public void DeleteCI(int relatedItemId, int id, int relationTypeId)
        {
            Unlink(Store.Table<AsdkItemCIRelation>(), x => x.ItemId == relatedItemId && x.CiId == id && x.RelationTypeId == relationTypeId);
        }

        /// <summary>
        /// Removes the link of the parent item (first) to the child item (second) with the relation type.
        /// </summary>
        public void DeleteItem(int relatedItemId, int id, int relationTypeId)
        {
            Unlink(Store.Table<AsdkItemRelation>(), x => x.ParentId == relatedItemId && x.ChildId == id && x.RelationTypeId == relationTypeId);
        }

        /// <summary>
        /// The project's items opened (or planned, AddDate1..AddDate2) in the period, as an
        /// iCalendar (RFC 5545) text with one event per item.
        /// </summary>
        public string ExportIcs(int p0, DateTime value1, DateTime value2)
        {
            var text = new StringBuilder();
            text.Append("BEGIN:VCALENDAR\r\nVERSION:2.0\r\nPRODID:-//Renlaza//ASDK//ES\r\nCALSCALE:GREGORIAN\r\n");
            foreach (var item in Store.Table<ItemInfo>().Where(x => x.ProjectId == p0).ToList())
            {
                var start = item.AddDate1 ?? item.OpenedDate ?? item.CreatedDate;
                var end = item.AddDate2 ?? item.EstimatedDate ?? item.ClosedDate ?? start;
                if (start == null || start > value2 || end < value1)
                {
                    continue;
                }

                text.Append("BEGIN:VEVENT\r\n");
                text.Append("UID:item-").Append(item.Id).Append("@renlaza\r\n");
                text.Append("DTSTAMP:").Append(IcsDate(item.ModifiedDate ?? start.Value)).Append("\r\n");
                text.Append("DTSTART:").Append(IcsDate(start.Value)).Append("\r\n");
                text.Append("DTEND:").Append(IcsDate(end < start ? start.Value : end.Value)).Append("\r\n");
                text.Append("SUMMARY:").Append(IcsText(item.IdbyProject + " " + item.Subject)).Append("\r\n");
                text.Append("DESCRIPTION:").Append(IcsText(item.DescriptionNoHtml ?? item.Description)).Append("\r\n");
                text.Append("STATUS:").Append(item.isClosed ? "CONFIRMED" : "TENTATIVE").Append("\r\n");
                text.Append("END:VEVENT\r\n");
            }

            return text.Append("END:VCALENDAR\r\n").ToString();
        }

        /// <summary>
        /// The item's description, or null when there is no such item.
        /// </summary>
        public string GetDescription(int? id)
        {
            return Store.Find<ItemInfo>(id)?.Description;
        }

        /// <summary>
        /// The item (a copy, names filled), or null. In a request about an article, a CI, an event
        /// or an alert, the record of that kind with that Id, as an item of that kind (see
        /// AsdkQuery.RequestKind and AsdkQuery.Record).
        /// </summary>
        public ItemInfo GetObject(int? _id)
        {
            var item = _id == null ? null : AsdkQuery.Record(AsdkQuery.RequestKind(), _id.Value);
            return item == null ? null : Described(item);
        }

        /// <summary>
        /// The item's responsible and group (ids and names).
        /// </summary>
        public ItemInfo GetResponsible(int id)
        {
            var item = Described(Stored(id));
            return new ItemInfo
            {
                Id = item.Id,
                Type = item.Type,
                ResponsibleId = item.ResponsibleId,
                ResponsibleName = item.ResponsibleName,
                GroupId = item.GroupId,
                GroupName = item.GroupName,
            };
        }

        /// <summary>
        /// The item's state: id, name and colours.
        /// </summary>
        public ItemInfo GetState(int id)
        {
            var item = Described(Stored(id));
            return new ItemInfo
            {
                Id = item.Id,
                Type = item.Type,
                StateId = item.StateId,
                StateName = item.StateName,
                BackgroundColorRgb = item.BackgroundColorRgb,
                ForegroundColorRgb = item.ForegroundColorRgb,
                isClosed = item.isClosed,
            };
        }

        /// <summary>
        /// True when the item has an open task (a task whose parent it is).
        /// </summary>
        public bool HasPendingTask(int id)
        {
            return PendingTasks(id).Any();
        }

        /// <summary>
        /// True when the item has an open task made while it was in that state (AddInt8).
        /// </summary>
        public bool HasPendingTask(int id, int value)
        {
            return PendingTasks(id).Any(x => x.AddInt8 == value);
        }

        /// <summary>
        /// The items of the projects and types (null or empty: all).
        /// </summary>
        public List<ItemInfo> List(int[] p0, RenlazaType[] p1)
        {
            return Output(Query(Store.Table<ItemInfo>(), p0, p1, null));
        }

        /// <summary>
        /// The items of the type linked to the article.
        /// </summary>
        public List<ItemInfo> ListbyArticle(int id, RenlazaType value, RepositoryType repository)
        {
            return Linked(Store.Table<AsdkItemArticleRelation>().Where(x => x.ArticleId == id).Select(x => Tuple.Create(x.ItemId, x.RelationTypeId)), value, null, repository, false);
        }

        /// <summary>
        /// The items linked to the article with the relation type.
        /// </summary>
        public List<ItemInfo> ListbyArticle(int id, int relationTypeId, RepositoryType repository)
        {
            return Linked(Store.Table<AsdkItemArticleRelation>().Where(x => x.ArticleId == id && x.RelationTypeId == relationTypeId).Select(x => Tuple.Create(x.ItemId, x.RelationTypeId)), null, null, repository, false);
        }

        /// <summary>
        /// The parents of the item that are of the type.
        /// </summary>
        public List<ItemInfo> ListbyChild(int id, RenlazaType type)
        {
            return Parents(id, null, new[] { type }, null);
        }

        /// <summary>
        /// The parents of the item by the relation type.
        /// </summary>
        public List<ItemInfo> ListbyChild(int _child, int _type, RepositoryType _repository)
        {
            return Parents(_child, _type, null, _repository);
        }

        /// <summary>
        /// The parents of the item that are of the type.
        /// </summary>
        public List<ItemInfo> ListbyChild(int _child, RenlazaType _type, RepositoryType _repository)
        {
            return Parents(_child, null, new[] { _type }, _repository);
        }

        /// <summary>
        /// The parents of the item that are of one of the types.
        /// </summary>
        public List<ItemInfo> ListbyChild(int _child, RenlazaType[] _type, RepositoryType _repository)
        {
            return Parents(_child, null, _type ?? new RenlazaType[0], _repository);
        }

        /// <summary>
        /// The items of the type linked to the configuration item.
        /// </summary>
        public List<ItemInfo> ListbyCI(int id, RenlazaType value, RepositoryType repository)
        {
            return Linked(Store.Table<AsdkItemCIRelation>().Where(x => x.CiId == id).Select(x => Tuple.Create(x.ItemId, x.RelationTypeId)), value, null, repository, false);
        }

        /// <summary>
        /// The items linked to the configuration item with the relation type.
        /// </summary>
        public List<ItemInfo> ListbyCI(int id, int relationTypeId, RepositoryType repository)
        {
            return Linked(Store.Table<AsdkItemCIRelation>().Where(x => x.CiId == id && x.RelationTypeId == relationTypeId).Select(x => Tuple.Create(x.ItemId, x.RelationTypeId)), null, null, repository, false);
        }

        /// <summary>
        /// One page of the items of the configuration item (its CiId, or linked to it).
        /// </summary>
        public List<ItemInfo> ListbyCI(int id, int[] projects, RenlazaType[] types, PageInfo pageInfo, RepositoryType value)
        {
            return SearchbyCI(null, id, projects, types, pageInfo, value);
        }

        /// <summary>
        /// One page of the items of the current user as client.
        /// </summary>
        public List<ItemInfo> ListbyClient(int[] projects, RenlazaType[] types, PageInfo pageInfo, RepositoryType _Repository)
        {
            return SearchbyClient((string)null, CurrentUser(), projects, types, pageInfo, _Repository);
        }

        /// <summary>
        /// One page of the items of the client.
        /// </summary>
        public List<ItemInfo> ListbyClient(int id, int[] projects, RenlazaType[] types, PageInfo pageInfo, RepositoryType value)
        {
            return SearchbyClient(null, id, projects, types, pageInfo, value);
        }

        /// <summary>
        /// One page of the items of the company.
        /// </summary>
        public List<ItemInfo> ListbyCompany(int id, int[] projects, RenlazaType[] types, PageInfo pageInfo, RepositoryType value)
        {
            return SearchbyCompany(null, id, projects, types, pageInfo, value);
        }

        /// <summary>
        /// The children of the item that are of the type.
        /// </summary>
        public List<ItemInfo> ListbyParent(int id, RenlazaType type)
        {
            return Children(id, null, new[] { type }, null);
        }

        /// <summary>
        /// The children of the item by the relation type.
        /// </summary>
        public List<ItemInfo> ListbyParent(int _id, int _type, RepositoryType _repository)
        {
            return Children(_id, _type, null, _repository);
        }

        /// <summary>
        /// The children of the item that are of the type.
        /// </summary>
        public List<ItemInfo> ListbyParent(int _id, RenlazaType _type, RepositoryType _repository)
        {
            return Children(_id, null, new[] { _type }, _repository);
        }

        /// <summary>
        /// The children of the item that are of one of the types.
        /// </summary>
        public List<ItemInfo> ListbyParent(int _id, RenlazaType[] _type, RepositoryType _repository)
        {
            return Children(_id, null, _type ?? new RenlazaType[0], _repository);
        }

        /// <summary>
        /// The items of the type that belong to the record of the scope kind with that Id: a
        /// project (ProjectId), group, user (responsible), client, company, service or CI.
        /// </summary>
        public List<ItemInfo> ListbyTypes(RenlazaType type, RenlazaType project, int projectId)
        {
            Func<ItemInfo, bool> scope;
            if (project == RenlazaType.Group || project == RenlazaType.Work_Team)
            {
                scope = x => x.GroupId == projectId;
            }
            else if (project == RenlazaType.UserAgent || project == RenlazaType.Technician || project == RenlazaType.User)
            {
                scope = x => x.ResponsibleId == projectId;
            }
            else if (project == RenlazaType.Client || project == RenlazaType.Customer)
            {
                scope = x => x.CustomerId == projectId;
            }
            else if (project == RenlazaType.Company)
            {
                scope = x => x.CompanyId == projectId;
            }
            else if (AsdkQuery.SameKind(project, RenlazaType.Service))
            {
                scope = x => x.ServiceId == projectId;
            }
            else if (AsdkQuery.SameKind(project, RenlazaType.CI))
            {
                scope = x => x.CiId == projectId;
            }
            else
            {
                scope = x => x.ProjectId == projectId;
            }

            return Output(Query(Store.Table<ItemInfo>().Where(scope), null, new[] { type }, null).OrderByDescending(x => x.OpenedDate));
        }

        /// <summary>
        /// One page of the items similar to the given one (see CaseMatches), in the repository.
        /// </summary>
        public List<ItemInfo> ListCaseMatch(ItemInfo itemInfo, RenlazaType itemType, RepositoryType _Repository, PageInfo page)
        {
            return Output(CaseMatches(itemInfo, itemType, _Repository), page);
        }

        /// <summary>
        /// The changes (forward schedule) of the user or group: its responsible, author or group.
        /// </summary>
        public List<ItemInfo> ListFSC(int? id, object p1)
        {
            return Output(Changes(x => x.ResponsibleId == id || x.AuthorId == id || x.GroupId == id, null, null));
        }

        /// <summary>
        /// The changes of the user or group planned (AddDate1..AddDate2, else opened..estimated) in the period.
        /// </summary>
        public List<ItemInfo> ListFSC(int? id, DateTime value1, DateTime value2, object p3)
        {
            return Output(Changes(x => x.ResponsibleId == id || x.AuthorId == id || x.GroupId == id, value1, value2));
        }

        /// <summary>
        /// The changes of the user (responsible or author).
        /// </summary>
        public List<ItemInfo> ListFSCbyUser(int? id, object p1)
        {
            return Output(Changes(x => x.ResponsibleId == id || x.AuthorId == id, null, null));
        }

        /// <summary>
        /// The changes of the user (responsible or author) planned in the period.
        /// </summary>
        public List<ItemInfo> ListFSCbyUser(int? id, DateTime value1, DateTime value2, object p3)
        {
            return Output(Changes(x => x.ResponsibleId == id || x.AuthorId == id, value1, value2));
        }

        /// <summary>
        /// Opens the closed item again, back in the state it had before closing (when known);
        /// gives its Id, or null when it is not closed.
        /// </summary>
        public int? ReOpen(int id)
        {
            var item = Stored(id);
            lock (Sync)
            {
                if (!item.isClosed)
                {
                    return null;
                }

                item.isClosed = false;
                item.ClosedDate = null;
                item.RealDate = null;
                if (item.PreviousStateId > 0)
                {
                    var closedState = item.StateId;
                    item.StateId = item.PreviousStateId;
                    item.PreviousStateId = closedState ?? 0;
                    item.StateName = null;
                }

                item.OpenedDate = DateTime.Now;
                item.ModifiedDate = DateTime.Now;
                item.Rev = (item.Rev ?? 0) + 1;
                return item.Id;
            }
        }

        /// <summary>
        /// Passes the case of the inactive specialist to the replacing one, with the cause as reason;
        /// refuses a case that is not of that type or not assigned to the inactive specialist.
        /// </summary>
        public void Route(RoutingManualInfo routingManualInfo)
        {
            var item = Stored(routingManualInfo.CaseId);
            if (!AsdkQuery.SameKind(item.Type, routingManualInfo.CaseType) || item.ResponsibleId != routingManualInfo.UserInactive)
            {
                throw new ArgumentException("InvalidCase");
            }

            lock (Sync)
            {
                item.ResponsibleId = routingManualInfo.UserReplace;
                item.ResponsibleName = AsdkQuery.UserName(routingManualInfo.UserReplace);
                item.ReasonId = routingManualInfo.CauseId;
                item.ReasonName = null;
                item.ModifierId = routingManualInfo.CreateUser;
                item.ModifiedDate = DateTime.Now;
                item.Rev = (item.Rev ?? 0) + 1;
            }
        }

        /// <summary>
        /// The items of the projects and types that meet the conditions.
        /// </summary>
        public List<ItemInfo> Search(List<SearchCondition> listSearch, int[] projects, RenlazaType[] tabTypes)
        {
            return Output(Query(Store.Table<ItemInfo>(), projects, tabTypes, null).Where(x => AsdkQuery.Matches(x, listSearch)));
        }

        /// <summary>
        /// One page of the items of the projects, types and repository that meet the conditions.
        /// </summary>
        public List<ItemInfo> Search(List<SearchCondition> searchConditionList, int[] projects, RenlazaType[] types, PageInfo pageInfo, RepositoryType _Repository)
        {
            return Output(Query(Store.Table<ItemInfo>(), projects, types, _Repository).Where(x => AsdkQuery.Matches(x, searchConditionList)), pageInfo);
        }

        /// <summary>
        /// One page of the items of the projects, types and repository whose number, subject or
        /// description has every word of the text.
        /// </summary>
        public List<ItemInfo> Search(string filterText, int[] projects, RenlazaType[] types, PageInfo pageInfo, RepositoryType repository)
        {
            return Output(Query(Store.Table<ItemInfo>(), projects, types, repository).Where(x => HasText(x, filterText)), pageInfo);
        }

        /// <summary>
        /// One page of the items of the projects, types and repository the filter holds for; with
        /// access Own, only those the current user is responsible for or author of.
        /// </summary>
        public List<ItemInfo> Search(Expression<Func<ItemInfo, bool>> filter, int[] projectProject, RenlazaType[] itemType, PageInfo page, RepositoryType repository, AccessLevel access)
        {
            var test = filter == null ? (x => true) : filter.Compile();
            var rows = Query(Store.Table<ItemInfo>(), projectProject, itemType, repository).Where(x => test(Described(x)));
            if (access == AccessLevel.Own)
            {
                var user = CurrentUser();
                rows = rows.Where(x => x.ResponsibleId == user || x.AuthorId == user);
            }

            return Output(rows, page);
        }

        /// <summary>
        /// One page of the items of the configuration item (its CiId, or linked to it) that have the text.
        /// </summary>
        public List<ItemInfo> SearchbyCI(string criteria, int id, int[] projects, RenlazaType[] types, PageInfo pageInfo, RepositoryType value)
        {
            var linked = new HashSet<int>(Store.Table<AsdkItemCIRelation>().Where(x => x.CiId == id).Select(x => x.ItemId));
            return Output(Query(Store.Table<ItemInfo>(), projects, types, value).Where(x => (x.CiId == id || linked.Contains(x.Id)) && HasText(x, criteria)), pageInfo);
        }

        /// <summary>
        /// One page of the items of the current user as client that meet the conditions.
        /// </summary>
        public List<ItemInfo> SearchbyClient(List<SearchCondition> conditions, int[] projects, RenlazaType[] types, PageInfo pageInfo, RepositoryType _Repository)
        {
            var user = CurrentUser();
            return Output(Query(Store.Table<ItemInfo>(), projects, types, _Repository).Where(x => x.CustomerId == user && AsdkQuery.Matches(x, conditions)), pageInfo);
        }

        /// <summary>
        /// One page of the items of the current user as client that have the text.
        /// </summary>
        public List<ItemInfo> SearchbyClient(string conditions, int[] projects, RenlazaType[] types, PageInfo pageInfo, RepositoryType _Repository)
        {
            return SearchbyClient(conditions, CurrentUser(), projects, types, pageInfo, _Repository);
        }

        /// <summary>
        /// One page of the items of the client that have the text.
        /// </summary>
        public List<ItemInfo> SearchbyClient(string criteria, int id, int[] projects, RenlazaType[] types, PageInfo pageInfo, RepositoryType value)
        {
            return Output(Query(Store.Table<ItemInfo>(), projects, types, value).Where(x => x.CustomerId == id && HasText(x, criteria)), pageInfo);
        }

        /// <summary>
        /// One page of the items of the company that have the text.
        /// </summary>
        public List<ItemInfo> SearchbyCompany(string criteria, int id, int[] projects, RenlazaType[] types, PageInfo pageInfo, RepositoryType value)
        {
            return Output(Query(Store.Table<ItemInfo>(), projects, types, value).Where(x => x.CompanyId == id && HasText(x, criteria)), pageInfo);
        }

        /// <summary>
        /// The items of the project and related type that have the text and are not yet linked
        /// to the item with the relation type (either way), the item itself left out.
        /// </summary>
        public List<ItemInfo> SearchnoChild(string criteria, int projectId, int id, int relationTypeId, RenlazaType relatedItemType)
        {
            var linked = new HashSet<int>(Store.Table<AsdkItemRelation>()
                .Where(x => x.RelationTypeId == relationTypeId && (x.ParentId == id || x.ChildId == id))
                .Select(x => x.ParentId == id ? x.ChildId : x.ParentId));
            return Output(Query(Store.Table<ItemInfo>(), new[] { projectId }, new[] { relatedItemType }, null)
                .Where(x => x.Id != id && !linked.Contains(x.Id) && HasText(x, criteria)));
        }

        /// <summary>
        /// Replaces the stored item with the given one (members it leaves null keep their value),
        /// one version up; closing or opening follows its state; its additional field values are stored.
        /// </summary>
        public void Update(ItemInfo item)
        {
            var stored = Stored(item.Id);
            lock (Sync)
            {
                foreach (var property in typeof(ItemInfo).GetProperties().Where(x => x.CanWrite && x.GetValue(item, null) == null))
                {
                    property.SetValue(item, property.GetValue(stored, null), null);
                }

                item.CreatedDate = stored.CreatedDate;
                item.AuthorId = item.AuthorId == 0 ? stored.AuthorId : item.AuthorId;
                if (item.StateId != stored.StateId)
                {
                    item.PreviousStateId = stored.StateId ?? 0;
                }

                ForgetStaleNames(item, stored);

                item.isClosed = IsFinal(item.StateId) ?? stored.isClosed;
                item.ClosedDate = item.isClosed ? stored.ClosedDate ?? item.ClosedDate ?? DateTime.Now : (DateTime?)null;
                item.ModifiedDate = DateTime.Now;
                item.Rev = (stored.Rev ?? 0) + 1;
                item.TypeName = item.Type.ToString();
                var table = Store.Table<ItemInfo>();
                table[table.IndexOf(stored)] = item;
            }

            AsdkQuery.SaveAdditionals(item.Additionals, item.Id, item.Type);
        }

        /// <summary>
        /// One page of the items of the view (its where clause and model for a saved view; own
        /// items for -2, progress 80..99 for -7) that meet the conditions.
        /// </summary>
        public List<ItemInfo> View(int viewId, List<SearchCondition> searchConditionList, int[] projects, RenlazaType[] types, PageInfo pageInfo, RepositoryType _Repository)
        {
            return Output(ViewQuery(viewId, searchConditionList, null, projects, types, _Repository), pageInfo);
        }

        /// <summary>
        /// One page of the items of the view that meet the conditions and have the text.
        /// </summary>
        public List<ItemInfo> View(int id, List<SearchCondition> filters, string filterText, int[] projects, RenlazaType[] types, PageInfo page, RepositoryType repository)
        {
            return Output(ViewQuery(id, filters, filterText, projects, types, repository), page);
        }

        /// <summary>
        /// As <see cref="View(int, List{SearchCondition}, int[], RenlazaType[], PageInfo, RepositoryType)"/>.
        /// </summary>
        public List<ItemInfo> ViewBasic(int viewId, List<SearchCondition> searchConditionList, int[] projects, RenlazaType[] types, PageInfo pageInfo, RepositoryType _Repository)
        {
            return View(viewId, searchConditionList, projects, types, pageInfo, _Repository);
        }

        /// <summary>
        /// As <see cref="View(int, List{SearchCondition}, string, int[], RenlazaType[], PageInfo, RepositoryType)"/>.
        /// </summary>
        public List<ItemInfo> ViewBasic(int id, List<SearchCondition> filters, string filterText, int[] projects, RenlazaType[] types, PageInfo page, RepositoryType repository)
        {
            return View(id, filters, filterText, projects, types, page, repository);
        }

        /// <summary>
        /// The item as stored, or ArgumentException("InvalidItemId").
        /// </summary>
        private static ItemInfo Stored(int id)
        {
            var item = Store.Find<ItemInfo>(id);
            if (item == null)
            {
                throw new ArgumentException("InvalidItemId");
            }

            return item;
        }

        private static int CurrentUser()
        {
            var user = Generic.GetCurrentUser();
            if (!user.HasValue)
            {
                throw new UnauthorizedAccessException();
            }

            return user.Value;
        }

        /// <summary>
        /// Clears the names (and state colours, category hierarchy) the item carries unchanged from
        /// the stored one although their Id changed, so that they are read again from the store.
        /// </summary>
        private static void ForgetStaleNames(ItemInfo item, ItemInfo stored)
        {
            var before = Described(stored);
            foreach (var name in typeof(ItemInfo).GetProperties().Where(x => x.PropertyType == typeof(string) && x.Name.EndsWith("Name")))
            {
                var id = typeof(ItemInfo).GetProperty(name.Name.Substring(0, name.Name.Length - 4) + "Id");
                if (id != null && !Equals(id.GetValue(item, null), id.GetValue(stored, null))
                    && Equals(name.GetValue(item, null), name.GetValue(before, null)))
                {
                    name.SetValue(item, null, null);
                }
            }

            if (item.StateId != stored.StateId)
            {
                item.BackgroundColorRgb = item.BackgroundColorRgb == before.BackgroundColorRgb ? null : item.BackgroundColorRgb;
                item.ForegroundColorRgb = item.ForegroundColorRgb == before.ForegroundColorRgb ? null : item.ForegroundColorRgb;
            }

            if (item.CategoryId != stored.CategoryId && item.CategoryHierarchy == before.CategoryHierarchy)
            {
                item.CategoryHierarchy = null;
            }
        }

        /// <summary>
        /// Whether the state is a final (closing) one; null when the store does not know the state.
        /// </summary>
        private static bool? IsFinal(int? stateId)
        {
            return Store.Find<StatusInfo>(stateId)?.IsFinal;
        }

        private static int NextNumber(int? projectId)
        {
            int number;
            return Store.Table<ItemInfo>().Where(x => x.ProjectId == projectId)
                .Select(x => int.TryParse(x.IdbyProject, NumberStyles.Integer, CultureInfo.InvariantCulture, out number) ? number : 0)
                .DefaultIfEmpty(0).Max() + 1;
        }

        private static bool HasText(ItemInfo item, string criteria)
        {
            return AsdkQuery.HasText(criteria, item.Id.ToString(CultureInfo.InvariantCulture), item.IdbyProject, item.Subject, item.DescriptionNoHtml ?? item.Description);
        }

        /// <summary>
        /// The items of the projects and types (null or empty: all) in the repository.
        /// </summary>
        private static IEnumerable<ItemInfo> Query(IEnumerable<ItemInfo> rows, int[] projects, RenlazaType[] types, RepositoryType? repository)
        {
            return rows.ToList().Where(x => (projects == null || projects.Length == 0 || (x.ProjectId.HasValue && projects.Contains(x.ProjectId.Value)))
                && AsdkQuery.OfKinds(x.Type, types) && AsdkQuery.InRepository(x.isClosed, repository));
        }

        private IEnumerable<ItemInfo> ViewQuery(int viewId, List<SearchCondition> filters, string filterText, int[] projects, RenlazaType[] types, RepositoryType repository)
        {
            var rows = Query(Store.Table<ItemInfo>(), projects, types, repository);
            if (viewId > 0)
            {
                var view = Store.Find<ViewInfo>(viewId);
                if (view == null)
                {
                    throw new ArgumentException("InvalidViewId");
                }

                if (view.ModelId.HasValue)
                {
                    rows = rows.Where(x => x.ModelId == view.ModelId);
                }

                if (types == null || types.Length == 0)
                {
                    rows = rows.Where(x => AsdkQuery.SameKind(x.Type, view.Type));
                }

                if (!string.IsNullOrWhiteSpace(view.WhereClause))
                {
                    var where = System.Linq.Dynamic.DynamicExpression.ParseLambda<ItemInfo, bool>(view.WhereClause).Compile();
                    rows = rows.Where(x => where(Described(x)));
                }
            }
            else if (viewId == -2)
            {
                var user = CurrentUser();
                rows = rows.Where(x => x.ResponsibleId == user);
            }
            else if (viewId == -7)
            {
                rows = rows.Where(x => x.CurrentProgress >= 80 && x.CurrentProgress <= 99);
            }

            return rows.Where(x => AsdkQuery.Matches(x, filters) && HasText(x, filterText));
        }

        private static IEnumerable<ItemInfo> CaseMatches(ItemInfo itemInfo, RenlazaType itemType, RepositoryType? repository)
        {
            return Query(Store.Table<ItemInfo>(), null, new[] { itemType }, repository)
                .Where(x => x.Id != itemInfo.Id
                    && (itemInfo.ProjectId == null || x.ProjectId == itemInfo.ProjectId)
                    && (itemInfo.ServiceId == null || x.ServiceId == itemInfo.ServiceId)
                    && (itemInfo.CategoryId == null || x.CategoryId == itemInfo.CategoryId)
                    && (itemInfo.CiId == null || x.CiId == itemInfo.CiId)
                    && HasText(x, itemInfo.Subject))
                .OrderByDescending(x => x.OpenedDate);
        }

        private static IEnumerable<ItemInfo> Changes(Func<ItemInfo, bool> owner, DateTime? from, DateTime? to)
        {
            return Store.Table<ItemInfo>().ToList().Where(x => AsdkQuery.SameKind(x.Type, RenlazaType.Change) && owner(x)).Where(x =>
            {
                if (from == null)
                {
                    return true;
                }

                var start = x.AddDate1 ?? x.OpenedDate;
                var end = x.AddDate2 ?? x.EstimatedDate ?? x.ClosedDate ?? start;
                return start != null && start <= to && end >= from;
            }).OrderBy(x => x.AddDate1 ?? x.OpenedDate);
        }

        private static IEnumerable<ItemInfo> PendingTasks(int id)
        {
            var linked = new HashSet<int>(Store.Table<AsdkItemRelation>().Where(x => x.ParentId == id).Select(x => x.ChildId));
            return Store.Table<ItemInfo>().ToList().Where(x => (x.AddInt3 == id || linked.Contains(x.Id))
                && AsdkQuery.SameKind(x.Type, RenlazaType.Task) && !x.isClosed);
        }

        /// <summary>
        /// The children of the item (links where it is the parent), by relation type or by types,
        /// each with the relation type's id and target name in RegistryTypeId and RegistryTypeName.
        /// </summary>
        private static List<ItemInfo> Children(int id, int? relationTypeId, RenlazaType[] types, RepositoryType? repository)
        {
            var links = Store.Table<AsdkItemRelation>().Where(x => x.ParentId == id && (relationTypeId == null || x.RelationTypeId == relationTypeId))
                .Select(x => Tuple.Create(x.ChildId, x.RelationTypeId));
            return Linked(links, null, types, repository, false);
        }

        /// <summary>
        /// The parents of the item (links where it is the child), with the relation type's source name.
        /// </summary>
        private static List<ItemInfo> Parents(int id, int? relationTypeId, RenlazaType[] types, RepositoryType? repository)
        {
            var links = Store.Table<AsdkItemRelation>().Where(x => x.ChildId == id && (relationTypeId == null || x.RelationTypeId == relationTypeId))
                .Select(x => Tuple.Create(x.ParentId, x.RelationTypeId));
            return Linked(links, null, types, repository, true);
        }

        /// <summary>
        /// The items of the links (item id, relation type id) of the type or types, in the repository.
        /// </summary>
        private static List<ItemInfo> Linked(IEnumerable<Tuple<int, int>> links, RenlazaType? type, RenlazaType[] types, RepositoryType? repository, bool reverse)
        {
            var result = new List<ItemInfo>();
            foreach (var link in links.ToList())
            {
                var item = Store.Find<ItemInfo>(link.Item1);
                if (item == null || (type.HasValue && !AsdkQuery.SameKind(item.Type, type.Value)) || (types != null && !AsdkQuery.OfKinds(item.Type, types))
                    || !AsdkQuery.InRepository(item.isClosed, repository))
                {
                    continue;
                }

                var copy = Described(item);
                var relation = Store.Find<RelationTypeInfo>(link.Item2);
                copy.RegistryTypeId = link.Item2;
                copy.RegistryTypeName = relation == null ? null : reverse ? relation.SourceName : relation.TargetName;
                result.Add(copy);
            }

            return result;
        }

        private static void Unlink<T>(List<T> table, Predicate<T> match)
        {
            lock (Sync)
            {
                if (table.RemoveAll(match) == 0)
                {
                    throw new ArgumentException("InvalidRelation");
                }
            }
        }

        private static List<ItemInfo> Output(IEnumerable<ItemInfo> rows, PageInfo page = null)
        {
            return AsdkQuery.Page(rows, page).Select(Described).ToList();
        }

        /// <summary>
        /// A copy of the item with the names and colours it lacks taken from the store.
        /// </summary>
        private static ItemInfo Described(ItemInfo item)
        {
            var copy = AsdkQuery.Copy(item);
            var state = copy.StateId.HasValue ? Store.Find<StatusInfo>(copy.StateId) : null;
            if (state != null)
            {
                copy.StateName = copy.StateName ?? state.Name;
                copy.BackgroundColorRgb = copy.BackgroundColorRgb ?? state.BackgroundColorRgb;
                copy.ForegroundColorRgb = copy.ForegroundColorRgb ?? state.ForegroundColorRgb;
            }

            var category = copy.CategoryId.HasValue ? Store.Find<CategoryInfo>(copy.CategoryId) : null;
            copy.CategoryName = copy.CategoryName ?? category?.Name;
            copy.CategoryHierarchy = copy.CategoryHierarchy ?? category?.Hierarchy;
            copy.AuthorName = copy.AuthorName ?? AsdkQuery.UserName(copy.AuthorId);
            copy.ResponsibleName = copy.ResponsibleName ?? AsdkQuery.UserName(copy.ResponsibleId);
            copy.CustomerName = copy.CustomerName ?? AsdkQuery.UserName(copy.CustomerId);
            copy.ModifierName = copy.ModifierName ?? AsdkQuery.UserName(copy.ModifierId);
            copy.ReceptorName = copy.ReceptorName ?? AsdkQuery.UserName(copy.ReceptorId);
            copy.GroupName = copy.GroupName ?? AsdkQuery.GroupName(copy.GroupId);
            copy.ProjectName = copy.ProjectName ?? AsdkQuery.ProjectName(copy.ProjectId);
            copy.CompanyName = copy.CompanyName ?? AsdkQuery.CompanyName(copy.CompanyId);
            copy.ProviderName = copy.ProviderName ?? AsdkQuery.CompanyName(copy.ProviderId);
            copy.ServiceName = copy.ServiceName ?? AsdkQuery.ServiceName(copy.ServiceId);
            copy.SlaName = copy.SlaName ?? AsdkQuery.SlaName(copy.SlaId);
            copy.CiName = copy.CiName ?? AsdkQuery.CiName(copy.CiId);
            copy.ModelName = copy.ModelName ?? (copy.ModelId > 0 ? Store.Find<ModelInfo>(copy.ModelId)?.Name : null);
            copy.ReasonName = copy.ReasonName ?? (copy.ReasonId > 0 ? Store.Table<StatusReasonInfo>().FirstOrDefault(x => x.Id == copy.ReasonId)?.Name : null);
            copy.TypeName = copy.TypeName ?? copy.Type.ToString();
            return copy;
        }

        private static string IcsDate(DateTime date)
        {
            return date.ToUniversalTime().ToString("yyyyMMdd'T'HHmmss'Z'", CultureInfo.InvariantCulture);
        }

        private static string IcsText(string text)
        {
            return (text ?? string.Empty).Replace("\\", "\\\\").Replace(";", "\\;").Replace(",", "\\,").Replace("\r\n", "\\n").Replace("\n", "\\n").Trim();
        }
    }
}

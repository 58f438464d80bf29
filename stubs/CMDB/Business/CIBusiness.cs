// Stand-in for the maker's CMDB CI business service: in-memory, over the stand-in's store.
namespace Renlaza.CMDB.Business
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using Renlaza.ASDK.Business;
    using Renlaza.ASMS.Business;
    using Renlaza.ASMS.Entities;
    using Renlaza.CMDB.Entities;
    using Renlaza.Stubs;

    /// <summary>
    /// What a CI is linked to by a <see cref="CIRelation"/>.
    /// </summary>
    public enum CIRelationKind
    {
        CI = 1,
        Event = 3,
        Article = 4,
        User = 5,
        Project = 6,
    }

    /// <summary>
    /// A link of a CI: to another CI (CIId the parent, RelatedId the child), to an event, an article
    /// or a user (RelatedId their Id, with a relation type), or to a project it belongs to. Links of
    /// items to CIs are the ASDK's AsdkItemCIRelation records, shared with its items service.
    /// </summary>
    public class CIRelation
    {
        public int Id { get; set; }

        public int CIId { get; set; }

        public CIRelationKind Kind { get; set; }

        public int RelatedId { get; set; }

        public int RelationTypeId { get; set; }
    }

    /// <summary>
    /// A baseline: a CI as it was at a date (each update keeps the record it replaces as one),
    /// with its links to other CIs at that time.
    /// </summary>
    public class CIBaseLine
    {
        public int Id { get; set; }

        public int CIId { get; set; }

        public DateTime? Date { get; set; }

        public CIInfo CI { get; set; }

        public List<CIRelation> Relations { get; set; } = new List<CIRelation>();
    }

    /// <summary>
    /// The CIs (CIInfo), their links (CIRelation, and AsdkItemCIRelation for items) and baselines
    /// (CIBaseLine).
    /// </summary>
    public class CIBusiness : Interfaces.ICI
    {
        /// <summary>
        /// Stores a new CI in the project (the given record's Id is set to the new one); its
        /// additional field values go to the fields service.
        /// </summary>
        public void Add(CIInfo requestInfo, int projectId)
        {
            if (requestInfo == null)
            {
                throw new ArgumentNullException(nameof(requestInfo));
            }

            var record = CmdbData.CopyCI(requestInfo);
            var now = DateTime.Now;
            record.Id = 0;
            record.CreatedDate = now;
            record.ModifiedDate = now;
            record.AuthorId = CmdbData.CurrentUser() ?? record.AuthorId;
            record.AuthorName = Store.Find<UserInfo>(record.AuthorId)?.Name ?? record.AuthorName;
            record.ModifierId = record.AuthorId;
            record.Version = 1;
            record.isClosed = record.isClosed ?? false;
            Describe(record, null);
            lock (CmdbData.Sync)
            {
                requestInfo.Id = Store.Add(record);
                if (projectId > 0)
                {
                    Store.Add(new CIRelation { CIId = record.Id, Kind = CIRelationKind.Project, RelatedId = projectId });
                }
            }

            SaveAdditionals(requestInfo.Additionals, record, projectId);
        }

        /// <summary>
        /// Relates the article to the CI.
        /// </summary>
        public void AddArticle(int id, int relatedItemId, int relationTypeId)
        {
            if (Store.Find<ASS.Entities.ArticleInfo>(id) == null)
            {
                throw new ArgumentException("InvalidArticleId");
            }

            Link(relatedItemId, CIRelationKind.Article, id, relationTypeId);
        }

        /// <summary>
        /// Relates two CIs: the first is the parent (source), the second the child (target).
        /// </summary>
        public void AddCI(int relatedItemId, int id, int relationTypeId)
        {
            if (Store.Find<CIInfo>(id) == null)
            {
                throw new ArgumentException("InvalidCiId");
            }

            Link(relatedItemId, CIRelationKind.CI, id, relationTypeId);
        }

        /// <summary>
        /// Relates the event (first) to the CI (second).
        /// </summary>
        public void AddEvent(int id, int relatedItemId, int relationTypeId)
        {
            Link(relatedItemId, CIRelationKind.Event, id, relationTypeId);
        }

        /// <summary>
        /// Relates the item (first) to the CI (second).
        /// </summary>
        public void AddItem(int id, int relatedItemId, int relationTypeId)
        {
            lock (CmdbData.Sync)
            {
                if (Store.Find<CIInfo>(relatedItemId) == null)
                {
                    throw new ArgumentException("InvalidCiId");
                }

                if (!Store.Table<AsdkItemCIRelation>().Any(x => x.ItemId == id && x.CiId == relatedItemId && x.RelationTypeId == relationTypeId))
                {
                    Store.Add(new AsdkItemCIRelation { ItemId = id, CiId = relatedItemId, RelationTypeId = relationTypeId });
                }
            }
        }

        /// <summary>
        /// Associates the user with the CI.
        /// </summary>
        public void AddUser(int userId, int id)
        {
            if (Store.Find<UserInfo>(userId) == null)
            {
                throw new ArgumentException("InvalidUserId");
            }

            Link(id, CIRelationKind.User, userId, 0);
        }

        /// <summary>
        /// Deletes the CI of the project with its links, components and baselines; when it also
        /// belongs to other projects only its place in this one goes. An unknown CI, or one not
        /// in the project, is left alone.
        /// </summary>
        public void Delete(int id, int projectId)
        {
            lock (CmdbData.Sync)
            {
                if (Store.Find<CIInfo>(id) == null)
                {
                    return;
                }

                var relations = Store.Table<CIRelation>();
                var projects = relations.Where(x => x.CIId == id && x.Kind == CIRelationKind.Project).Select(x => x.RelatedId).ToList();
                if (projectId > 0 && projects.Count > 0)
                {
                    if (!projects.Contains(projectId))
                    {
                        return;
                    }

                    if (projects.Any(x => x != projectId))
                    {
                        relations.RemoveAll(x => x.CIId == id && x.Kind == CIRelationKind.Project && x.RelatedId == projectId);
                        return;
                    }
                }

                Store.Remove<CIInfo>(id);
                relations.RemoveAll(x => x.CIId == id || (x.Kind == CIRelationKind.CI && x.RelatedId == id));
                Store.Table<AsdkItemCIRelation>().RemoveAll(x => x.CiId == id);
                Store.Table<ComponentInfo>().RemoveAll(x => x.CIId == id);
                Store.Table<CIBaseLine>().RemoveAll(x => x.CIId == id);
            }
        }

        /// <summary>
        /// Removes the relation of that type between the article (first) and the CI (second).
        /// </summary>
        public void DeleteArticle(int id, int relatedItemId, int value)
        {
            Unlink(relatedItemId, CIRelationKind.Article, id, value);
        }

        /// <summary>
        /// Removes the relation of that type from the parent CI (first) to the child CI (second).
        /// </summary>
        public void DeleteCI(int relatedItemId, int id, int relationTypeId)
        {
            Unlink(relatedItemId, CIRelationKind.CI, id, relationTypeId);
        }

        /// <summary>
        /// Removes the relation of that type between the item (first) and the CI (second).
        /// </summary>
        public void DeleteItem(int id, int relatedItemId, int relationTypeId)
        {
            lock (CmdbData.Sync)
            {
                Store.Table<AsdkItemCIRelation>().RemoveAll(x => x.ItemId == id && x.CiId == relatedItemId && x.RelationTypeId == relationTypeId);
            }
        }

        /// <summary>
        /// Ends the association of the user with the CI.
        /// </summary>
        public void DeleteUser(int userId, int id)
        {
            lock (CmdbData.Sync)
            {
                Store.Table<CIRelation>().RemoveAll(x => x.CIId == id && x.Kind == CIRelationKind.User && x.RelatedId == userId);
            }
        }

        /// <summary>
        /// The CI as the baseline keeps it (any CI's baseline when id is 0), or null.
        /// </summary>
        public CIInfo GetbyBaseLine(int baseLineId, int id)
        {
            var baseLine = Store.Find<CIBaseLine>(baseLineId);
            if (baseLine == null || baseLine.CI == null || (id > 0 && baseLine.CIId != id))
            {
                return null;
            }

            return CmdbData.CopyCI(baseLine.CI);
        }

        /// <summary>
        /// A copy of the CI with that Id, or null.
        /// </summary>
        public CIInfo GetObject(int? id)
        {
            var ci = Store.Find<CIInfo>(id);
            return ci == null ? null : CmdbData.CopyCI(ci);
        }

        /// <summary>
        /// The CIs of the projects, folders, categories and types (a null or empty filter takes
        /// all) in the repository, one page of them; the page's Count gets the total.
        /// </summary>
        public List<CIInfo> List(int[] projects, int[] folders, int[] stategories, RenlazaType[] types, PageInfo page, RepositoryType _Repository)
        {
            return CmdbData.Page(Filter(null, projects, folders, stategories, types, _Repository).Select(CmdbData.CopyCI), page);
        }

        /// <summary>
        /// The CIs related to the article that fit the type, each with its relation type as
        /// reason (ReasonId, ReasonName).
        /// </summary>
        public List<CIInfo> ListbyArticle(int id, RenlazaType value, RepositoryType repository)
        {
            return Related(Links(x => x.Kind == CIRelationKind.Article && x.RelatedId == id, x => x.CIId), true, value, repository);
        }

        /// <summary>
        /// The CIs related to the article by that relation type.
        /// </summary>
        public List<CIInfo> ListbyArticle(int id, int relationTypeId, RepositoryType repository)
        {
            return Related(Links(x => x.Kind == CIRelationKind.Article && x.RelatedId == id && x.RelationTypeId == relationTypeId, x => x.CIId), true, null, repository);
        }

        /// <summary>
        /// The CIs that the baseline's CI was related to by that relation type when it was taken.
        /// </summary>
        public List<CIInfo> ListbyBaseLine(int value0, int value1)
        {
            var baseLine = Store.Find<CIBaseLine>(value0);
            if (baseLine == null)
            {
                return new List<CIInfo>();
            }

            return baseLine.Relations
                .Where(x => x.Kind == CIRelationKind.CI && x.RelationTypeId == value1)
                .Select(x => new { Relation = x, CI = Store.Find<CIInfo>(x.CIId == baseLine.CIId ? x.RelatedId : x.CIId) })
                .Where(x => x.CI != null)
                .Select(x => CmdbData.Marked(x.CI, x.Relation.RelationTypeId, x.Relation.CIId == baseLine.CIId))
                .ToList();
        }

        /// <summary>
        /// The parents of the CI by that relation type (the CIs it is a child of).
        /// </summary>
        public List<CIInfo> ListbyChild(int id0, int id1, RepositoryType request)
        {
            return Related(Links(x => x.Kind == CIRelationKind.CI && x.RelatedId == id0 && x.RelationTypeId == id1, x => x.CIId), false, null, request);
        }

        /// <summary>
        /// The parents of the CI that fit the type, each with its relation type as reason.
        /// </summary>
        public List<CIInfo> ListbyChild(int id, RenlazaType relatedItemType, RepositoryType repository)
        {
            return Related(Links(x => x.Kind == CIRelationKind.CI && x.RelatedId == id, x => x.CIId), false, relatedItemType, repository);
        }

        /// <summary>
        /// The CIs related to the item that fit the type, each with its relation type as reason.
        /// </summary>
        public List<CIInfo> ListbyItem(int id, RenlazaType type)
        {
            return ListbyItem(id, type, RepositoryType.All);
        }

        /// <summary>
        /// The CIs related to the item by that relation type.
        /// </summary>
        public List<CIInfo> ListbyItem(int _id, int _type, RepositoryType _repository)
        {
            return Related(ItemLinks(x => x.ItemId == _id && x.RelationTypeId == _type), true, null, _repository);
        }

        /// <summary>
        /// The CIs related to the item that fit the type, each with its relation type as reason.
        /// </summary>
        public List<CIInfo> ListbyItem(int _id, RenlazaType _type, RepositoryType _repository)
        {
            return Related(ItemLinks(x => x.ItemId == _id), true, _type, _repository);
        }

        /// <summary>
        /// The children of the CI by that relation type.
        /// </summary>
        public List<CIInfo> ListbyParent(int id0, int id1, RepositoryType request)
        {
            return Related(Links(x => x.Kind == CIRelationKind.CI && x.CIId == id0 && x.RelationTypeId == id1, x => x.RelatedId), true, null, request);
        }

        /// <summary>
        /// The children of the CI that fit the type, each with its relation type as reason.
        /// </summary>
        public List<CIInfo> ListbyParent(int id, RenlazaType relatedItemType, RepositoryType repository)
        {
            return Related(Links(x => x.Kind == CIRelationKind.CI && x.CIId == id, x => x.RelatedId), true, relatedItemType, repository);
        }

        /// <summary>
        /// The CIs the user is responsible for, in the projects (all when none), one page of them.
        /// </summary>
        public List<CIInfo> ListbyResponsible(int id, int[] projectsArray, object p2, object p3, object p4, PageInfo page, RepositoryType value)
        {
            return SearchbyResponsible(null, id, projectsArray, p2, p3, p4, page, value);
        }

        /// <summary>
        /// Opens the closed CI again.
        /// </summary>
        public void ReOpen(int id)
        {
            lock (CmdbData.Sync)
            {
                var ci = Store.Find<CIInfo>(id);
                if (ci == null)
                {
                    throw new ArgumentException("InvalidCiId");
                }

                ci.isClosed = false;
                ci.ModifiedDate = DateTime.Now;
            }
        }

        /// <summary>
        /// The CIs of the project whose texts hold the filter and that fit the type (the two
        /// objects are not used).
        /// </summary>
        public List<CIInfo> Search(string filter, int id, object p2, object p3, RenlazaType ci)
        {
            return Filter(filter, Projects(id), null, null, new[] { ci }, RepositoryType.All).Select(CmdbData.CopyCI).ToList();
        }

        /// <summary>
        /// The open CIs of the project whose texts hold the criteria and that fit the type, as
        /// CIOpenedInfo (the three objects are not used).
        /// </summary>
        public List<CIInfo> Search(string criteria, int id, object p2, object p3, RenlazaType service, object p5)
        {
            return Filter(criteria, Projects(id), null, null, new[] { service }, RepositoryType.Opened)
                .Select(x => (CIInfo)CmdbData.CopyTo(x, new CIOpenedInfo()))
                .ToList();
        }

        /// <summary>
        /// Like <see cref="List"/>, for the CIs whose texts hold the criteria.
        /// </summary>
        public List<CIInfo> Search(string criteria, int[] projects, int[] p2, int[] p3, RenlazaType[] projectRenlazaType, PageInfo pageClient, RepositoryType production)
        {
            return CmdbData.Page(Filter(criteria, projects, p2, p3, projectRenlazaType, production).Select(CmdbData.CopyCI), pageClient);
        }

        /// <summary>
        /// The CIs the user is responsible for whose texts hold the text, in the projects (all
        /// when none), one page of them.
        /// </summary>
        public List<CIInfo> SearchbyResponsible(string p0, int id, int[] projectsArray, object p3, object p4, object p5, PageInfo page, RepositoryType value)
        {
            return CmdbData.Page(Filter(p0, projectsArray, null, null, null, value).Where(x => x.ResponsibleId == id).Select(CmdbData.CopyCI), page);
        }

        /// <summary>
        /// The CIs of the project, fitting the type and holding the filter, that the CI could
        /// take as children by that relation type: not itself nor its children by it already.
        /// </summary>
        public List<CIInfo> SearchnoChild(string filter, int projectId, int id, int relationTypeId, RenlazaType relatedItemType)
        {
            var children = new HashSet<int>(Store.Table<CIRelation>()
                .Where(x => x.Kind == CIRelationKind.CI && x.CIId == id && x.RelationTypeId == relationTypeId)
                .Select(x => x.RelatedId));
            return Filter(filter, Projects(projectId), null, null, new[] { relatedItemType }, RepositoryType.All)
                .Where(x => x.Id != id && !children.Contains(x.Id))
                .Select(CmdbData.CopyCI)
                .ToList();
        }

        /// <summary>
        /// The open CIs of the project, fitting the type and holding the criteria, not yet related
        /// to the item by that relation type.
        /// </summary>
        public List<CIInfo> SearchnoItem(string criteria, int projectId, int id, int relationTypeId, RenlazaType relatedItemType)
        {
            var related = new HashSet<int>(Store.Table<AsdkItemCIRelation>()
                .Where(x => x.ItemId == id && x.RelationTypeId == relationTypeId)
                .Select(x => x.CiId));
            return Filter(criteria, Projects(projectId), null, null, new[] { relatedItemType }, RepositoryType.Opened)
                .Where(x => !related.Contains(x.Id))
                .Select(CmdbData.CopyCI)
                .ToList();
        }

        /// <summary>
        /// Replaces the stored CI with the given one (a whole record, as GetObject gives it).
        /// </summary>
        public void Update(CIInfo ciInfo)
        {
            if (ciInfo == null)
            {
                throw new ArgumentNullException(nameof(ciInfo));
            }

            Save(CmdbData.CopyCI(ciInfo), false);
        }

        /// <summary>
        /// Updates the stored CI with the members the given CIInfo has (null ones keep the stored
        /// value) and its additional field values; the second object is not used.
        /// </summary>
        public void Update(object ci, object p1)
        {
            var info = ci as CIInfo;
            if (info == null)
            {
                throw new ArgumentException("InvalidCi");
            }

            Save(CmdbData.CopyCI(info), true);
        }

        /// <summary>
        /// Puts the record in the place of the stored CI with its Id (merged into it, or whole),
        /// keeping the stored one as a baseline and counting a new version.
        /// </summary>
        internal void Save(CIInfo record, bool merge)
        {
            List<FieldDataInfo> additionals;
            int projectId;
            lock (CmdbData.Sync)
            {
                var table = Store.Table<CIInfo>();
                var index = table.FindIndex(x => x.Id == record.Id);
                if (index < 0)
                {
                    throw new ArgumentException("InvalidCiId");
                }

                var stored = table[index];
                additionals = record.Additionals ?? new List<FieldDataInfo>();
                if (merge)
                {
                    record = CmdbData.Merge(stored, record);
                }

                record.Additionals = (stored.Additionals ?? new List<FieldDataInfo>())
                    .Where(x => !additionals.Any(a => a.FieldId == x.FieldId))
                    .Concat(additionals.Select(CmdbData.CopyField))
                    .ToList();
                record.CreatedDate = stored.CreatedDate;
                record.AuthorId = stored.AuthorId;
                record.AuthorName = stored.AuthorName;
                record.isImported = stored.isImported;
                record.IntegrationId = record.IntegrationId ?? stored.IntegrationId;
                if (record.Type == 0)
                {
                    record.Type = stored.Type;
                }

                Describe(record, stored);
                record.Version = (stored.Version ?? 0) + 1;
                record.ModifiedDate = DateTime.Now;
                record.ModifierId = CmdbData.CurrentUser() ?? record.ModifierId;
                Store.Add(new CIBaseLine
                {
                    CIId = stored.Id,
                    Date = record.ModifiedDate,
                    CI = stored,
                    Relations = Store.Table<CIRelation>()
                        .Where(x => x.Kind == CIRelationKind.CI && (x.CIId == stored.Id || x.RelatedId == stored.Id))
                        .Select(CmdbData.Copy)
                        .ToList()
                });
                table[index] = record;
                projectId = Store.Table<CIRelation>()
                    .Where(x => x.CIId == record.Id && x.Kind == CIRelationKind.Project)
                    .Select(x => x.RelatedId)
                    .FirstOrDefault();
            }

            SaveAdditionals(additionals, record, projectId);
        }

        /// <summary>
        /// Fills the names and colours that follow from the record's ids (state, responsible,
        /// category, brand, cost center) where they are missing or the id changed from the stored
        /// record. A CI's category is a model of CIs.
        /// </summary>
        private static void Describe(CIInfo record, CIInfo stored)
        {
            if (record.StateId.HasValue && (record.StateName == null || record.StateId != stored?.StateId))
            {
                var state = Store.Find<StatusInfo>(record.StateId);
                if (state != null)
                {
                    record.StateName = state.Name;
                    record.StringStatusColor = state.BackgroundColorRgb;
                    if (stored == null || record.StateId != stored.StateId)
                    {
                        record.isClosed = state.IsFinal;
                    }
                }
            }

            if (!record.ResponsibleId.HasValue)
            {
                record.ResponsibleName = null;
            }
            else if (record.ResponsibleName == null || record.ResponsibleId != stored?.ResponsibleId)
            {
                record.ResponsibleName = Store.Find<UserInfo>(record.ResponsibleId)?.Name ?? record.ResponsibleName;
            }

            if (record.ResponsibleId.HasValue && record.ResponsibleId != stored?.ResponsibleId
                && (stored == null ? record.ReponsibleDate == null : record.ReponsibleDate == stored.ReponsibleDate))
            {
                record.ReponsibleDate = DateTime.Now;
            }

            if (record.CategoryId > 0 && (record.CategoryName == null || record.CategoryId != stored?.CategoryId))
            {
                record.CategoryName = Store.Find<ModelInfo>(record.CategoryId)?.Name;
            }

            if (record.BrandId > 0 && (record.BrandName == null || record.BrandId != stored?.BrandId))
            {
                record.BrandName = Store.Find<BrandInfo>(record.BrandId)?.Name ?? record.BrandName;
            }

            if (record.CostCenterId > 0 && (record.CostCenterName == null || record.CostCenterId != stored?.CostCenterId))
            {
                record.CostCenterName = Store.Find<CostCenterInfo>(record.CostCenterId)?.Name ?? record.CostCenterName;
            }
        }

        /// <summary>
        /// Hands the additional field values (with their files) to the fields service.
        /// </summary>
        private static void SaveAdditionals(List<FieldDataInfo> additionals, CIInfo record, int projectId)
        {
            if (additionals != null && additionals.Count > 0)
            {
                Factory.Resolve<ASMS.Interfaces.IFields>().UpdateData(additionals, record.Id, record.Type, projectId);
            }
        }

        /// <summary>
        /// Adds the link of the CI to the other record (once).
        /// </summary>
        private static void Link(int ciId, CIRelationKind kind, int relatedId, int relationTypeId)
        {
            lock (CmdbData.Sync)
            {
                if (Store.Find<CIInfo>(ciId) == null)
                {
                    throw new ArgumentException("InvalidCiId");
                }

                if (!Store.Table<CIRelation>().Any(x => x.CIId == ciId && x.Kind == kind && x.RelatedId == relatedId && x.RelationTypeId == relationTypeId))
                {
                    Store.Add(new CIRelation { CIId = ciId, Kind = kind, RelatedId = relatedId, RelationTypeId = relationTypeId });
                }
            }
        }

        private static void Unlink(int ciId, CIRelationKind kind, int relatedId, int relationTypeId)
        {
            lock (CmdbData.Sync)
            {
                Store.Table<CIRelation>().RemoveAll(x => x.CIId == ciId && x.Kind == kind && x.RelatedId == relatedId && x.RelationTypeId == relationTypeId);
            }
        }

        /// <summary>
        /// The CI at the chosen end and the relation type of each CIRelation that matches.
        /// </summary>
        private static IEnumerable<Tuple<int, int>> Links(Func<CIRelation, bool> match, Func<CIRelation, int> end)
        {
            return Store.Table<CIRelation>().Where(match).Select(x => Tuple.Create(end(x), x.RelationTypeId)).ToList();
        }

        /// <summary>
        /// The CI and the relation type of each link of an item to a CI that matches.
        /// </summary>
        private static IEnumerable<Tuple<int, int>> ItemLinks(Func<AsdkItemCIRelation, bool> match)
        {
            return Store.Table<AsdkItemCIRelation>().Where(match).Select(x => Tuple.Create(x.CiId, x.RelationTypeId)).ToList();
        }

        /// <summary>
        /// The CIs of the links (CI Id, relation type) that fit the type (any when null) and the
        /// repository, marked with the link's relation type.
        /// </summary>
        private static List<CIInfo> Related(IEnumerable<Tuple<int, int>> links, bool asTarget, RenlazaType? type, RepositoryType repository)
        {
            return links
                .Select(x => new { RelationTypeId = x.Item2, CI = Store.Find<CIInfo>(x.Item1) })
                .Where(x => x.CI != null && (type == null || CmdbData.OfType(x.CI, type.Value)) && CmdbData.InRepository(x.CI.isClosed == true, repository))
                .Select(x => CmdbData.Marked(x.CI, x.RelationTypeId, asTarget))
                .ToList();
        }

        /// <summary>
        /// The stored CIs that hold the text and are in the projects, folders, categories and
        /// types given (a null or empty filter takes all) and in the repository.
        /// </summary>
        private static IEnumerable<CIInfo> Filter(string text, int[] projects, int[] folders, int[] categories, RenlazaType[] types, RepositoryType repository)
        {
            var inProjects = projects == null || projects.Length == 0 ? null : new HashSet<int>(Store.Table<CIRelation>()
                .Where(x => x.Kind == CIRelationKind.Project && projects.Contains(x.RelatedId))
                .Select(x => x.CIId));
            var filed = folders == null || folders.Length == 0 ? null : Store.Table<FolderItem>()
                .Where(x => folders.Contains(x.FolderId))
                .ToList();
            return Store.Table<CIInfo>()
                .Where(x => inProjects == null || inProjects.Contains(x.Id))
                .Where(x => filed == null || filed.Any(f => f.ItemId == x.Id && (f.ItemType == x.Type || CmdbData.IsCiType(f.ItemType))))
                .Where(x => categories == null || categories.Length == 0 || (x.CategoryId.HasValue && categories.Contains(x.CategoryId.Value)))
                .Where(x => types == null || types.Length == 0 || types.Any(t => CmdbData.OfType(x, t)))
                .Where(x => CmdbData.InRepository(x.isClosed == true, repository))
                .Where(x => CmdbData.Holds(text, x.Name, x.Description, x.Serial, x.AssetTag, x.BarCode, x.InterfaceId, x.LicenseNumber, x.RFID));
        }

        private static int[] Projects(int projectId)
        {
            return projectId > 0 ? new[] { projectId } : null;
        }
    }

    /// <summary>
    /// What the CMDB and knowledge base services share: copies, paging, text and type matching.
    /// </summary>
    internal static class CmdbData
    {
        internal static readonly object Sync = new object();

        private static readonly MethodInfo Clone = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);

        /// <summary>
        /// The user signed in, from the platform.
        /// </summary>
        internal static int? CurrentUser()
        {
            return Generic.GetCurrentUser();
        }

        /// <summary>
        /// A shallow copy of the record.
        /// </summary>
        internal static T Copy<T>(T item) where T : class
        {
            return item == null ? null : (T)Clone.Invoke(item, null);
        }

        /// <summary>
        /// A copy of the CI with its own list of additional values (without file streams).
        /// </summary>
        internal static CIInfo CopyCI(CIInfo ci)
        {
            var copy = Copy(ci);
            copy.Additionals = (ci.Additionals ?? new List<FieldDataInfo>()).Select(CopyField).ToList();
            return copy;
        }

        /// <summary>
        /// A copy of the additional field value without its file stream.
        /// </summary>
        internal static FieldDataInfo CopyField(FieldDataInfo field)
        {
            var copy = Copy(field);
            copy.InputStream = null;
            return copy;
        }

        /// <summary>
        /// Copies every member of the CI onto the target (a CIInfo or a kind of it).
        /// </summary>
        internal static CIInfo CopyTo(CIInfo source, CIInfo target)
        {
            foreach (var property in typeof(CIInfo).GetProperties().Where(x => x.CanRead && x.CanWrite))
            {
                property.SetValue(target, property.GetValue(source, null), null);
            }

            target.Additionals = (source.Additionals ?? new List<FieldDataInfo>()).Select(CopyField).ToList();
            return target;
        }

        /// <summary>
        /// A copy of the stored record with the members of the update that are not null.
        /// </summary>
        internal static T Merge<T>(T stored, T update) where T : class
        {
            var result = Copy(stored);
            foreach (var property in typeof(T).GetProperties().Where(x => x.CanRead && x.CanWrite))
            {
                var value = property.GetValue(update, null);
                if (value != null)
                {
                    property.SetValue(result, value, null);
                }
            }

            return result;
        }

        /// <summary>
        /// A copy of the CI with the relation type as its reason: the relation's target-side name
        /// when the CI is at the target end, else its source-side name.
        /// </summary>
        internal static CIInfo Marked(CIInfo ci, int relationTypeId, bool asTarget)
        {
            var copy = CopyCI(ci);
            copy.ReasonId = relationTypeId;
            copy.ReasonName = RelationName(relationTypeId, asTarget);
            return copy;
        }

        /// <summary>
        /// The name of the relation type from the side asked for (the other when it has none).
        /// </summary>
        internal static string RelationName(int relationTypeId, bool asTarget)
        {
            var type = Store.Find<RelationTypeInfo>(relationTypeId);
            if (type == null)
            {
                return null;
            }

            return asTarget ? type.TargetName ?? type.SourceName : type.SourceName ?? type.TargetName;
        }

        /// <summary>
        /// One page of the records, sorted by the page's column when the record has it; the page's
        /// Count gets the number of records before paging. No page: all of them.
        /// </summary>
        internal static List<T> Page<T>(IEnumerable<T> items, PageInfo page)
        {
            var list = items.ToList();
            if (page == null)
            {
                return list;
            }

            page.Count = list.Count;
            IEnumerable<T> result = list;
            var property = string.IsNullOrEmpty(page.OrderBy) ? null
                : typeof(T).GetProperty(page.OrderBy.Trim(), BindingFlags.Instance | BindingFlags.Public | BindingFlags.IgnoreCase);
            if (property != null)
            {
                result = page.Direction == SortDirectionCode.Desc
                    ? list.OrderByDescending(x => property.GetValue(x, null))
                    : list.OrderBy(x => property.GetValue(x, null));
            }

            result = result.Skip(Math.Max(page.StartIndex, 0));
            return (page.PageSize > 0 ? result.Take(page.PageSize) : result).ToList();
        }

        /// <summary>
        /// Whether one of the texts holds the filter (any case); an empty filter fits all.
        /// </summary>
        internal static bool Holds(string filter, params string[] texts)
        {
            if (string.IsNullOrWhiteSpace(filter))
            {
                return true;
            }

            filter = filter.Trim();
            return texts.Any(x => x != null && x.IndexOf(filter, StringComparison.OrdinalIgnoreCase) >= 0);
        }

        /// <summary>
        /// Whether the record is in the repository: Closed takes the closed ones, Open and Opened
        /// the others, any other repository all.
        /// </summary>
        internal static bool InRepository(bool closed, RepositoryType repository)
        {
            switch (repository)
            {
                case RepositoryType.Closed:
                    return closed;
                case RepositoryType.Open:
                case RepositoryType.Opened:
                    return !closed;
                default:
                    return true;
            }
        }

        /// <summary>
        /// Whether the type names configuration items in general (rather than one kind of CI).
        /// </summary>
        internal static bool IsCiType(RenlazaType type)
        {
            switch (type)
            {
                case RenlazaType.CI:
                case RenlazaType.ConfigurationItem:
                case RenlazaType.CMDB:
                case RenlazaType.AssetCMDB:
                case RenlazaType.CINoType:
                case RenlazaType.CmdbCatalogCI:
                case RenlazaType.Ci_Baseline:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Whether the CI fits the type: its own type, or any CI for a general CI type.
        /// </summary>
        internal static bool OfType(CIInfo ci, RenlazaType type)
        {
            return ci.Type == type || IsCiType(type);
        }
    }
}

// Stand-in for the maker's ASS article business service: in-memory, over the stand-in's store.
namespace Renlaza.ASS.Business
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using Renlaza.ASDK.Business;
    using Renlaza.ASMS.Business;
    using Renlaza.ASMS.Entities;
    using Renlaza.ASS.Entities;
    using Renlaza.CMDB.Business;
    using Renlaza.Stubs;

    /// <summary>
    /// A link from a parent article to a child article, of a relation type.
    /// </summary>
    public class ArticleRelation
    {
        public int Id { get; set; }

        public int ParentId { get; set; }

        public int ChildId { get; set; }

        public int RelationTypeId { get; set; }
    }

    /// <summary>
    /// An article a user marked as favourite.
    /// </summary>
    public class ArticleFavorite
    {
        public int Id { get; set; }

        public int UserId { get; set; }

        public int ArticleId { get; set; }
    }

    /// <summary>
    /// The knowledge base: the articles (ArticleInfo), their links (ArticleRelation; CIRelation for
    /// CIs and the ASDK's AsdkItemArticleRelation for items, shared with those services), visits
    /// (HitInfo), ratings (RatingInfo) and favourites (ArticleFavorite).
    /// An article's category is its ClassId, its model its TypeId; it is closed when its state is final.
    /// </summary>
    public class ArticleBusiness : Interfaces.IArticle
    {
        private const int Top = 10;

        /// <summary>
        /// Stores a new article (the given record's Id is set to the new one); its additional
        /// field values go to the fields service.
        /// </summary>
        public void Add(ArticleInfo articleInfo)
        {
            if (articleInfo == null)
            {
                throw new ArgumentNullException(nameof(articleInfo));
            }

            var record = CopyArticle(articleInfo);
            var now = DateTime.Now;
            record.Id = 0;
            record.OpenedDate = now;
            record.ModifiedDate = now;
            record.AuthorId = CmdbData.CurrentUser() ?? record.AuthorId;
            record.AuthorName = Store.Find<UserInfo>(record.AuthorId)?.Name ?? record.AuthorName;
            record.ModifierId = record.AuthorId;
            record.HitTotal = record.HitTotal ?? 0;
            record.RatingTotal = record.RatingTotal ?? 0;
            record.Fields = record.Fields ?? new FieldArticle();
            Describe(record, null);
            lock (CmdbData.Sync)
            {
                articleInfo.Id = Store.Add(record);
                if (string.IsNullOrEmpty(record.StrId))
                {
                    record.StrId = record.Id.ToString(CultureInfo.InvariantCulture);
                }
            }

            SaveAdditionals(articleInfo.Additionals, record);
        }

        /// <summary>
        /// Relates two articles: the first is the parent, the second the child.
        /// </summary>
        public void AddArticle(int relatedItemId, int id, int relationTypeId)
        {
            if (Store.Find<ArticleInfo>(relatedItemId) == null || Store.Find<ArticleInfo>(id) == null)
            {
                throw new ArgumentException("InvalidArticleId");
            }

            lock (CmdbData.Sync)
            {
                if (!Store.Table<ArticleRelation>().Any(x => x.ParentId == relatedItemId && x.ChildId == id && x.RelationTypeId == relationTypeId))
                {
                    Store.Add(new ArticleRelation { ParentId = relatedItemId, ChildId = id, RelationTypeId = relationTypeId });
                }
            }
        }

        /// <summary>
        /// Relates the CI (first) to the article (second).
        /// </summary>
        public void AddCI(int id, int relatedItemId, int relationTypeId)
        {
            new CIBusiness().AddArticle(relatedItemId, id, relationTypeId);
        }

        /// <summary>
        /// Marks the article as a favourite of the user (once).
        /// </summary>
        public void AddFavorite(int userId, int articleId)
        {
            Existing(articleId);
            lock (CmdbData.Sync)
            {
                if (!IsFavorite(articleId, userId))
                {
                    Store.Add(new ArticleFavorite { UserId = userId, ArticleId = articleId });
                }
            }
        }

        /// <summary>
        /// Records a visit to the article and counts it in its HitTotal.
        /// </summary>
        public void AddHit(HitInfo hitInfo)
        {
            if (hitInfo == null)
            {
                throw new ArgumentNullException(nameof(hitInfo));
            }

            lock (CmdbData.Sync)
            {
                var article = Existing(hitInfo.ArticleId);
                Store.Add(CmdbData.Copy(hitInfo));
                article.HitTotal = (article.HitTotal ?? 0) + 1;
            }
        }

        /// <summary>
        /// Records the user's rating of the article (replacing one the user gave before) and sets
        /// the article's RatingTotal to the average of its ratings.
        /// </summary>
        public void AddRating(RatingInfo rating)
        {
            if (rating == null)
            {
                throw new ArgumentNullException(nameof(rating));
            }

            lock (CmdbData.Sync)
            {
                var article = Existing(rating.ArticleId);
                var ratings = Store.Table<RatingInfo>();
                ratings.RemoveAll(x => x.ArticleId == rating.ArticleId && x.UserId == rating.UserId);
                ratings.Add(CmdbData.Copy(rating));
                article.RatingTotal = Math.Round(ratings.Where(x => x.ArticleId == rating.ArticleId).Select(x => (double)x.Value).Average(), 2);
            }
        }

        /// <summary>
        /// Deletes the article with its links, visits, ratings and favourites.
        /// </summary>
        public void Delete(int id)
        {
            lock (CmdbData.Sync)
            {
                Existing(id);
                Store.Remove<ArticleInfo>(id);
                Store.Table<ArticleRelation>().RemoveAll(x => x.ParentId == id || x.ChildId == id);
                Store.Table<AsdkItemArticleRelation>().RemoveAll(x => x.ArticleId == id);
                Store.Table<CIRelation>().RemoveAll(x => x.Kind == CIRelationKind.Article && x.RelatedId == id);
                Store.Table<HitInfo>().RemoveAll(x => x.ArticleId == id);
                Store.Table<RatingInfo>().RemoveAll(x => x.ArticleId == id);
                Store.Table<ArticleFavorite>().RemoveAll(x => x.ArticleId == id);
            }
        }

        /// <summary>
        /// Removes the relation of that type from the parent article (first) to the child (second).
        /// </summary>
        public void DeleteArticle(int relatedItemId, int id, int value)
        {
            lock (CmdbData.Sync)
            {
                Store.Table<ArticleRelation>().RemoveAll(x => x.ParentId == relatedItemId && x.ChildId == id && x.RelationTypeId == value);
            }
        }

        /// <summary>
        /// Removes the relation of that type between the CI (first) and the article (second).
        /// </summary>
        public void DeleteCI(int id, int relatedItemId, int relationTypeId)
        {
            new CIBusiness().DeleteArticle(relatedItemId, id, relationTypeId);
        }

        /// <summary>
        /// Ends the user's favourite mark on the article.
        /// </summary>
        public void DeleteFavorite(int userId, int articleId)
        {
            lock (CmdbData.Sync)
            {
                Store.Table<ArticleFavorite>().RemoveAll(x => x.UserId == userId && x.ArticleId == articleId);
            }
        }

        /// <summary>
        /// A copy of the article with that Id, or null.
        /// </summary>
        public ArticleInfo GetObject(int? id)
        {
            var article = Store.Find<ArticleInfo>(id);
            return article == null ? null : CopyArticle(article);
        }

        /// <summary>
        /// Whether the user has rated the article.
        /// </summary>
        public bool HasRating(int id, int userId)
        {
            return Store.Table<RatingInfo>().Any(x => x.ArticleId == id && x.UserId == userId);
        }

        /// <summary>
        /// Whether the article is a favourite of the user.
        /// </summary>
        public bool IsFavorite(int id, int userId)
        {
            return Store.Table<ArticleFavorite>().Any(x => x.ArticleId == id && x.UserId == userId);
        }

        /// <summary>
        /// The articles of the projects, categories and models (a null or empty filter takes all)
        /// in the repository, one page of them; the page's Count gets the total.
        /// </summary>
        public List<ArticleInfo> List(int[] projects, int[] categories, int[] models, PageInfo pageInfo, RepositoryType _Repository)
        {
            return Search(null, projects, categories, models, pageInfo, _Repository);
        }

        /// <summary>
        /// The parents of the article, each with its relation type as reason (ReasonId, ReasonName).
        /// </summary>
        public List<ArticleInfo> ListbyChild(int id, RepositoryType repository)
        {
            return Related(Store.Table<ArticleRelation>().Where(x => x.ChildId == id).Select(x => Tuple.Create(x.ParentId, x.RelationTypeId)), false, repository);
        }

        /// <summary>
        /// The parents of the article by that relation type.
        /// </summary>
        public List<ArticleInfo> ListbyChild(int id, int value, RepositoryType repository)
        {
            return Related(Store.Table<ArticleRelation>().Where(x => x.ChildId == id && x.RelationTypeId == value).Select(x => Tuple.Create(x.ParentId, x.RelationTypeId)), false, repository);
        }

        /// <summary>
        /// The articles related to the CI, each with its relation type as reason.
        /// </summary>
        public List<ArticleInfo> ListbyCI(int id, RepositoryType repository)
        {
            return ByCI(x => x.CIId == id, repository);
        }

        /// <summary>
        /// The articles related to the CI by that relation type.
        /// </summary>
        public List<ArticleInfo> ListbyCI(int id, int value, RepositoryType repository)
        {
            return ByCI(x => x.CIId == id && x.RelationTypeId == value, repository);
        }

        /// <summary>
        /// The articles related to the item, each with its relation type as reason.
        /// </summary>
        public List<ArticleInfo> ListbyItem(int id)
        {
            return ListbyItem(id, RepositoryType.All);
        }

        /// <summary>
        /// The articles related to the item in the repository, each with its relation type as reason.
        /// </summary>
        public List<ArticleInfo> ListbyItem(int _id, RepositoryType _repository)
        {
            return Related(Store.Table<AsdkItemArticleRelation>().Where(x => x.ItemId == _id).Select(x => Tuple.Create(x.ArticleId, x.RelationTypeId)), true, _repository);
        }

        /// <summary>
        /// The articles related to the item by that relation type.
        /// </summary>
        public List<ArticleInfo> ListbyItem(int _id, int _type, RepositoryType _repository)
        {
            return Related(Store.Table<AsdkItemArticleRelation>().Where(x => x.ItemId == _id && x.RelationTypeId == _type).Select(x => Tuple.Create(x.ArticleId, x.RelationTypeId)), true, _repository);
        }

        /// <summary>
        /// The children of the article, each with its relation type as reason.
        /// </summary>
        public List<ArticleInfo> ListbyParent(int id, RepositoryType repository)
        {
            return Related(Store.Table<ArticleRelation>().Where(x => x.ParentId == id).Select(x => Tuple.Create(x.ChildId, x.RelationTypeId)), true, repository);
        }

        /// <summary>
        /// The children of the article by that relation type.
        /// </summary>
        public List<ArticleInfo> ListbyParent(int id, int value, RepositoryType repository)
        {
            return Related(Store.Table<ArticleRelation>().Where(x => x.ParentId == id && x.RelationTypeId == value).Select(x => Tuple.Create(x.ChildId, x.RelationTypeId)), true, repository);
        }

        /// <summary>
        /// The favourite articles of the user, newest first.
        /// </summary>
        public List<ArticleInfo> ListFavorites(int value)
        {
            var favorites = new HashSet<int>(Store.Table<ArticleFavorite>().Where(x => x.UserId == value).Select(x => x.ArticleId));
            return Store.Table<ArticleInfo>().Where(x => favorites.Contains(x.Id))
                .OrderByDescending(x => x.OpenedDate)
                .Select(x => Favorite(x, true))
                .ToList();
        }

        /// <summary>
        /// The ten articles of the category added last.
        /// </summary>
        public List<ArticleInfo> ListLastTenAdded(int idCategory)
        {
            return LastAdded(null, null, idCategory, false);
        }

        /// <summary>
        /// The ten articles added last by the user (when given) in the project.
        /// </summary>
        public List<ArticleInfo> ListLastTenAdded(object p0, int id)
        {
            return LastAdded(UserOf(p0), id, null, false);
        }

        /// <summary>
        /// The ten articles added last by the user, of the project and the category (each when given).
        /// </summary>
        public List<ArticleInfo> ListLastTenAdded(int? p0, int? projectId, object p2, int? categoryId)
        {
            return LastAdded(p0, projectId, categoryId, false);
        }

        /// <summary>
        /// The ten public articles of the category added last.
        /// </summary>
        public List<ArticleInfo> ListLastTenAddedPublic(int idCategory)
        {
            return LastAdded(null, null, idCategory, true);
        }

        /// <summary>
        /// The ten public articles added last by the user, of the project and the category (each
        /// when given).
        /// </summary>
        public List<ArticleInfo> ListLastTenAddedPublic(int? p0, int? projectId, object p2, int? categoryId)
        {
            return LastAdded(p0, projectId, categoryId, true);
        }

        /// <summary>
        /// The ten visited articles of the category with the most visits.
        /// </summary>
        public List<ArticleInfo> ListTopTenMostVisited(int idCategory)
        {
            return MostVisited(null, null, idCategory, false);
        }

        /// <summary>
        /// The ten visited articles of the project with the most visits (of the user, when given).
        /// </summary>
        public List<ArticleInfo> ListTopTenMostVisited(object p0, int id)
        {
            return MostVisited(UserOf(p0), id, null, false);
        }

        /// <summary>
        /// The ten articles with the most visits (of the user, when given), of the project and the
        /// category (each when given).
        /// </summary>
        public List<ArticleInfo> ListTopTenMostVisited(int? p0, int? projectId, object p2, int? categoryId)
        {
            return MostVisited(p0, projectId, categoryId, false);
        }

        /// <summary>
        /// The ten public visited articles of the category with the most visits.
        /// </summary>
        public List<ArticleInfo> ListTopTenMostVisitedPublic(int idCategory)
        {
            return MostVisited(null, null, idCategory, true);
        }

        /// <summary>
        /// The ten public articles with the most visits (of the user, when given), of the project
        /// and the category (each when given).
        /// </summary>
        public List<ArticleInfo> ListTopTenMostVisitedPublic(int? p0, int? projectId, object p2, int? categoryId)
        {
            return MostVisited(p0, projectId, categoryId, true);
        }

        /// <summary>
        /// The ten rated articles of the category with the best rating.
        /// </summary>
        public List<ArticleInfo> ListTopTenQualified(int idCategory)
        {
            return Qualified(null, null, idCategory, false);
        }

        /// <summary>
        /// The ten rated articles of the project with the best rating (the user's, when given).
        /// </summary>
        public List<ArticleInfo> ListTopTenQualified(object p0, int id)
        {
            return Qualified(UserOf(p0), id, null, false);
        }

        /// <summary>
        /// The ten articles with the best rating (the user's, when given), of the project and the
        /// category (each when given).
        /// </summary>
        public List<ArticleInfo> ListTopTenQualified(int? p0, int? projectId, object p2, int? categoryId)
        {
            return Qualified(p0, projectId, categoryId, false);
        }

        /// <summary>
        /// The ten public rated articles of the category with the best rating.
        /// </summary>
        public List<ArticleInfo> ListTopTenQualifiedPublic(int idCategory)
        {
            return Qualified(null, null, idCategory, true);
        }

        /// <summary>
        /// The ten public articles with the best rating (the user's, when given), of the project
        /// and the category (each when given).
        /// </summary>
        public List<ArticleInfo> ListTopTenQualifiedPublic(int? p0, int? projectId, object p2, int? categoryId)
        {
            return Qualified(p0, projectId, categoryId, true);
        }

        /// <summary>
        /// Opens the closed article again: it goes to the first state of articles that is not final.
        /// </summary>
        public void ReOpen(int id)
        {
            lock (CmdbData.Sync)
            {
                var article = Existing(id);
                if (!Closed(article))
                {
                    return;
                }

                var state = Store.Table<StatusInfo>()
                    .Where(x => !x.IsFinal && (x.Type == null || x.Type == RenlazaType.Article))
                    .OrderBy(x => x.Type == null ? 1 : 0)
                    .ThenBy(x => x.Id)
                    .FirstOrDefault();
                if (state == null)
                {
                    throw new InvalidOperationException("NoOpenState");
                }

                article.StateId = state.Id;
                article.StateName = state.Name;
                article.StringStatusColor = state.BackgroundColorRgb;
                article.ModifiedDate = DateTime.Now;
            }
        }

        /// <summary>
        /// Hands the article (CaseId) from the inactive responsible to the replacing one; an
        /// article that does not exist or that the inactive user is not responsible for is refused.
        /// </summary>
        public void Route(RoutingManualInfo routingManualInfo)
        {
            if (routingManualInfo == null)
            {
                throw new ArgumentNullException(nameof(routingManualInfo));
            }

            var replacement = Store.Find<UserInfo>(routingManualInfo.UserReplace);
            if (replacement == null)
            {
                throw new ArgumentException("InvalidUserId");
            }

            lock (CmdbData.Sync)
            {
                var article = Existing(routingManualInfo.CaseId);
                if (article.ResponsibleId != routingManualInfo.UserInactive)
                {
                    throw new ArgumentException("InvalidResponsibleId");
                }

                article.ResponsibleId = replacement.Id;
                article.ResponsibleName = replacement.Name;
                article.ModifierId = routingManualInfo.CreateUser;
                article.ModifiedDate = DateTime.Now;
            }
        }

        /// <summary>
        /// Like <see cref="List"/>, for the articles whose texts hold the text.
        /// </summary>
        public List<ArticleInfo> Search(string p0, int[] projects, int[] categories, int[] models, PageInfo pageInfo, RepositoryType _Repository)
        {
            return CmdbData.Page(Filter(p0, projects, categories, models, _Repository).Select(CopyArticle), pageInfo);
        }

        /// <summary>
        /// The articles of the project holding the filter that the article could take as
        /// children by that relation type: not itself nor its children by it already.
        /// </summary>
        public List<ArticleInfo> SearchnoChild(string filter, int projectId, int itemId, int value)
        {
            var children = new HashSet<int>(Store.Table<ArticleRelation>().Where(x => x.ParentId == itemId && x.RelationTypeId == value).Select(x => x.ChildId));
            return Candidates(filter, projectId, x => x.Id != itemId && !children.Contains(x.Id));
        }

        /// <summary>
        /// The articles of the project holding the filter not yet related to the CI by that
        /// relation type.
        /// </summary>
        public List<ArticleInfo> SearchnoCI(string filter, int projectId, int itemId, int value)
        {
            var related = new HashSet<int>(Store.Table<CIRelation>()
                .Where(x => x.Kind == CIRelationKind.Article && x.CIId == itemId && x.RelationTypeId == value)
                .Select(x => x.RelatedId));
            return Candidates(filter, projectId, x => !related.Contains(x.Id));
        }

        /// <summary>
        /// The articles of the project holding the filter not filed in the folder.
        /// </summary>
        public List<ArticleInfo> SearchnoFolder(string filter, int projectId, int itemId)
        {
            var filed = new HashSet<int>(Store.Table<FolderItem>()
                .Where(x => x.FolderId == itemId && x.ItemType == RenlazaType.Article)
                .Select(x => x.ItemId));
            return Candidates(filter, projectId, x => !filed.Contains(x.Id));
        }

        /// <summary>
        /// The articles of the project holding the criteria not yet related to the item by
        /// that relation type.
        /// </summary>
        public List<ArticleInfo> SearchnoItem(string criteria, int projectId, int id, int relationTypeId)
        {
            var related = new HashSet<int>(Store.Table<AsdkItemArticleRelation>().Where(x => x.ItemId == id && x.RelationTypeId == relationTypeId).Select(x => x.ArticleId));
            return Candidates(criteria, projectId, x => !related.Contains(x.Id));
        }

        /// <summary>
        /// Like <see cref="Search"/>, over the articles that are not public.
        /// </summary>
        public List<ArticleInfo> SearchNotPublic(string search, int[] projects, int[] categories, int[] models, PageInfo pageInfo)
        {
            return CmdbData.Page(Filter(search, projects, categories, models, RepositoryType.All).Where(x => !x.IsPublic).Select(CopyArticle), pageInfo);
        }

        /// <summary>
        /// Like <see cref="Search"/>, over the public articles.
        /// </summary>
        public List<ArticleInfo> SearchPublic(string search, int[] projects, int[] categories, int[] models, PageInfo pageInfo)
        {
            return CmdbData.Page(Filter(search, projects, categories, models, RepositoryType.All).Where(x => x.IsPublic).Select(CopyArticle), pageInfo);
        }

        /// <summary>
        /// Updates the stored article with the members the given one has (null ones keep the
        /// stored value; author, creation, visits and ratings stay) and its additional field values.
        /// </summary>
        public void Update(ArticleInfo requestObj)
        {
            if (requestObj == null)
            {
                throw new ArgumentNullException(nameof(requestObj));
            }

            var additionals = (requestObj.Additionals ?? new List<FieldDataInfo>()).ToList();
            ArticleInfo record;
            lock (CmdbData.Sync)
            {
                var table = Store.Table<ArticleInfo>();
                var index = table.FindIndex(x => x.Id == requestObj.Id);
                if (index < 0)
                {
                    throw new ArgumentException("InvalidArticleId");
                }

                var stored = table[index];
                record = CmdbData.Merge(stored, CopyArticle(requestObj));
                record.Additionals = (stored.Additionals ?? new List<FieldDataInfo>())
                    .Where(x => !additionals.Any(a => a.FieldId == x.FieldId))
                    .Concat(additionals.Select(CmdbData.CopyField))
                    .ToList();
                record.AuthorId = stored.AuthorId;
                record.AuthorName = stored.AuthorName;
                record.OpenedDate = stored.OpenedDate;
                record.HitTotal = stored.HitTotal;
                record.RatingTotal = stored.RatingTotal;
                record.isFavorite = stored.isFavorite;
                record.ModifiedDate = DateTime.Now;
                record.ModifierId = CmdbData.CurrentUser() ?? record.ModifierId;
                Describe(record, stored);
                table[index] = record;
            }

            SaveAdditionals(additionals, record);
        }

        /// <summary>
        /// A copy of the article with its own list of additional values (without file streams)
        /// and its fields record.
        /// </summary>
        private static ArticleInfo CopyArticle(ArticleInfo article)
        {
            var copy = CmdbData.Copy(article);
            copy.Additionals = (article.Additionals ?? new List<FieldDataInfo>()).Select(CmdbData.CopyField).ToList();
            copy.Fields = CmdbData.Copy(article.Fields) ?? new FieldArticle();
            return copy;
        }

        /// <summary>
        /// The stored article with that Id; refuses an unknown one.
        /// </summary>
        private static ArticleInfo Existing(int id)
        {
            var article = Store.Find<ArticleInfo>(id);
            if (article == null)
            {
                throw new ArgumentException("InvalidArticleId");
            }

            return article;
        }

        /// <summary>
        /// Whether the article's state is a final one.
        /// </summary>
        private static bool Closed(ArticleInfo article)
        {
            return article.StateId.HasValue && Store.Find<StatusInfo>(article.StateId)?.IsFinal == true;
        }

        /// <summary>
        /// Fills the names that follow from the article's ids (state and colour, responsible,
        /// group, project, model) where they are missing or the id changed from the stored record.
        /// </summary>
        private static void Describe(ArticleInfo record, ArticleInfo stored)
        {
            if (record.StateId.HasValue && (record.StateName == null || record.StateId != stored?.StateId))
            {
                var state = Store.Find<StatusInfo>(record.StateId);
                if (state != null)
                {
                    record.StateName = state.Name;
                    record.StringStatusColor = state.BackgroundColorRgb;
                }
            }

            if (record.ResponsibleId.HasValue && (record.ResponsibleName == null || record.ResponsibleId != stored?.ResponsibleId))
            {
                record.ResponsibleName = Store.Find<UserInfo>(record.ResponsibleId)?.Name ?? record.ResponsibleName;
            }

            if (record.GroupId.HasValue && (record.GroupName == null || record.GroupId != stored?.GroupId))
            {
                record.GroupName = Store.Find<GroupInfo>(record.GroupId)?.Name ?? record.GroupName;
            }

            if (record.ProjectId.HasValue && (record.ProjectName == null || record.ProjectId != stored?.ProjectId))
            {
                record.ProjectName = Store.Find<ProjectInfo>(record.ProjectId)?.Name ?? record.ProjectName;
            }

            if (record.TypeId.HasValue && (record.TypeName == null || record.TypeId != stored?.TypeId))
            {
                record.TypeName = Store.Find<ModelInfo>(record.TypeId)?.Name ?? record.TypeName;
            }
        }

        /// <summary>
        /// Hands the additional field values (with their files) to the fields service.
        /// </summary>
        private static void SaveAdditionals(List<FieldDataInfo> additionals, ArticleInfo record)
        {
            if (additionals != null && additionals.Count > 0)
            {
                ASMS.Business.Factory.Resolve<ASMS.Interfaces.IFields>().UpdateData(additionals, record.Id, RenlazaType.Article, record.ProjectId ?? 0);
            }
        }

        /// <summary>
        /// The articles of the links (article Id, relation type) in the repository, marked with the
        /// link's relation type (its target-side name for children, else its source-side name).
        /// </summary>
        private static List<ArticleInfo> Related(IEnumerable<Tuple<int, int>> links, bool asTarget, RepositoryType repository)
        {
            return links.ToList()
                .Select(x => new { RelationTypeId = x.Item2, Article = Store.Find<ArticleInfo>(x.Item1) })
                .Where(x => x.Article != null && CmdbData.InRepository(Closed(x.Article), repository))
                .Select(x => Marked(x.Article, x.RelationTypeId, asTarget))
                .ToList();
        }

        private static List<ArticleInfo> ByCI(Func<CIRelation, bool> match, RepositoryType repository)
        {
            return Related(Store.Table<CIRelation>()
                .Where(x => x.Kind == CIRelationKind.Article)
                .Where(match)
                .Select(x => Tuple.Create(x.RelatedId, x.RelationTypeId)), true, repository);
        }

        private static ArticleInfo Marked(ArticleInfo article, int relationTypeId, bool asTarget)
        {
            var copy = CopyArticle(article);
            copy.ReasonId = relationTypeId;
            copy.ReasonName = CmdbData.RelationName(relationTypeId, asTarget);
            return copy;
        }

        private static ArticleInfo Favorite(ArticleInfo article, bool favorite)
        {
            var copy = CopyArticle(article);
            copy.isFavorite = favorite;
            return copy;
        }

        /// <summary>
        /// The stored articles that hold the text and are of the projects, categories and models
        /// given (a null or empty filter takes all) and in the repository.
        /// </summary>
        private static IEnumerable<ArticleInfo> Filter(string text, int[] projects, int[] categories, int[] models, RepositoryType repository)
        {
            return Store.Table<ArticleInfo>()
                .Where(x => projects == null || projects.Length == 0 || (x.ProjectId.HasValue && projects.Contains(x.ProjectId.Value)))
                .Where(x => categories == null || categories.Length == 0 || (x.ClassId.HasValue && categories.Contains(x.ClassId.Value)))
                .Where(x => models == null || models.Length == 0 || (x.TypeId.HasValue && models.Contains(x.TypeId.Value)))
                .Where(x => CmdbData.InRepository(Closed(x), repository))
                .Where(x => CmdbData.Holds(text, x.Title, x.Description, x.Keyword, x.Content, x.StrId));
        }

        /// <summary>
        /// The articles of the project (all projects for none) holding the text that pass
        /// the test, newest first.
        /// </summary>
        private static List<ArticleInfo> Candidates(string text, int projectId, Func<ArticleInfo, bool> test)
        {
            return Filter(text, projectId > 0 ? new[] { projectId } : null, null, null, RepositoryType.All)
                .Where(test)
                .OrderByDescending(x => x.OpenedDate)
                .Select(CopyArticle)
                .ToList();
        }

        /// <summary>
        /// The articles of the project and the category (each when given: null or 0 means any),
        /// public ones only when asked.
        /// </summary>
        private static IEnumerable<ArticleInfo> Scope(int? projectId, int? categoryId, bool publicOnly)
        {
            return Store.Table<ArticleInfo>()
                .Where(x => (projectId ?? 0) == 0 || x.ProjectId == projectId)
                .Where(x => (categoryId ?? 0) == 0 || x.ClassId == categoryId)
                .Where(x => !publicOnly || x.IsPublic);
        }

        private static List<ArticleInfo> LastAdded(int? userId, int? projectId, int? categoryId, bool publicOnly)
        {
            return Scope(projectId, categoryId, publicOnly)
                .Where(x => userId == null || x.AuthorId == userId)
                .OrderByDescending(x => x.OpenedDate)
                .ThenByDescending(x => x.Id)
                .Take(Top)
                .Select(CopyArticle)
                .ToList();
        }

        private static List<ArticleInfo> MostVisited(int? userId, int? projectId, int? categoryId, bool publicOnly)
        {
            var visits = userId == null ? null : Store.Table<HitInfo>()
                .Where(x => x.UserId == userId)
                .GroupBy(x => x.ArticleId)
                .ToDictionary(x => x.Key, x => (double)x.Count());
            Func<ArticleInfo, double> count = x => visits == null ? x.HitTotal ?? 0 : (visits.ContainsKey(x.Id) ? visits[x.Id] : 0);
            return Scope(projectId, categoryId, publicOnly)
                .Where(x => count(x) > 0)
                .OrderByDescending(count)
                .ThenByDescending(x => x.OpenedDate)
                .Take(Top)
                .Select(CopyArticle)
                .ToList();
        }

        private static List<ArticleInfo> Qualified(int? userId, int? projectId, int? categoryId, bool publicOnly)
        {
            var rates = userId == null ? null : Store.Table<RatingInfo>()
                .Where(x => x.UserId == userId)
                .GroupBy(x => x.ArticleId)
                .ToDictionary(x => x.Key, x => x.Select(r => (double)r.Value).Average());
            Func<ArticleInfo, double> rate = x => rates == null ? x.RatingTotal ?? 0 : (rates.ContainsKey(x.Id) ? rates[x.Id] : 0);
            return Scope(projectId, categoryId, publicOnly)
                .Where(x => rate(x) > 0)
                .OrderByDescending(rate)
                .ThenByDescending(x => x.OpenedDate)
                .Take(Top)
                .Select(CopyArticle)
                .ToList();
        }

        private static int? UserOf(object value)
        {
            return value == null ? (int?)null : Convert.ToInt32(value, CultureInfo.InvariantCulture);
        }
    }
}

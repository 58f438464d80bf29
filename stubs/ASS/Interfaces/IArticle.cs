// Stand-in for the maker's Renlaza.ASS.Interfaces.IArticle: the members the project calls.
namespace Renlaza.ASS.Interfaces
{
    using System;
    using System.Collections.Generic;

    public partial interface IArticle
    {
        void Add(Renlaza.ASS.Entities.ArticleInfo articleInfo);

        void AddArticle(int relatedItemId, int id, int relationTypeId);

        void AddCI(int id, int relatedItemId, int relationTypeId);

        void AddFavorite(int userId, int articleId);

        void AddHit(Renlaza.ASS.Entities.HitInfo hitInfo);

        void AddRating(Renlaza.ASS.Entities.RatingInfo rating);

        void Delete(int id);

        void DeleteArticle(int relatedItemId, int id, int value);

        void DeleteCI(int id, int relatedItemId, int relationTypeId);

        void DeleteFavorite(int userId, int articleId);

        Renlaza.ASS.Entities.ArticleInfo GetObject(int? id);

        bool HasRating(int id, int userId);

        bool IsFavorite(int id, int userId);

        List<Renlaza.ASS.Entities.ArticleInfo> List(int[] projects, int[] categories, int[] models, Renlaza.ASMS.Entities.PageInfo pageInfo, Renlaza.ASMS.Entities.RepositoryType _Repository);

        List<Renlaza.ASS.Entities.ArticleInfo> ListbyChild(int id, Renlaza.ASMS.Entities.RepositoryType repository);

        List<Renlaza.ASS.Entities.ArticleInfo> ListbyChild(int id, int value, Renlaza.ASMS.Entities.RepositoryType repository);

        List<Renlaza.ASS.Entities.ArticleInfo> ListbyCI(int id, Renlaza.ASMS.Entities.RepositoryType repository);

        List<Renlaza.ASS.Entities.ArticleInfo> ListbyCI(int id, int value, Renlaza.ASMS.Entities.RepositoryType repository);

        List<Renlaza.ASS.Entities.ArticleInfo> ListbyItem(int id);

        List<Renlaza.ASS.Entities.ArticleInfo> ListbyItem(int _id, Renlaza.ASMS.Entities.RepositoryType _repository);

        List<Renlaza.ASS.Entities.ArticleInfo> ListbyItem(int _id, int _type, Renlaza.ASMS.Entities.RepositoryType _repository);

        List<Renlaza.ASS.Entities.ArticleInfo> ListbyParent(int id, Renlaza.ASMS.Entities.RepositoryType repository);

        List<Renlaza.ASS.Entities.ArticleInfo> ListbyParent(int id, int value, Renlaza.ASMS.Entities.RepositoryType repository);

        List<Renlaza.ASS.Entities.ArticleInfo> ListFavorites(int value);

        List<Renlaza.ASS.Entities.ArticleInfo> ListLastTenAdded(int idCategory);

        List<Renlaza.ASS.Entities.ArticleInfo> ListLastTenAdded(object p0, int id);

        List<Renlaza.ASS.Entities.ArticleInfo> ListLastTenAdded(int? p0, int? projectId, object p2, int? categoryId);

        List<Renlaza.ASS.Entities.ArticleInfo> ListLastTenAddedPublic(int idCategory);

        List<Renlaza.ASS.Entities.ArticleInfo> ListLastTenAddedPublic(int? p0, int? projectId, object p2, int? categoryId);

        List<Renlaza.ASS.Entities.ArticleInfo> ListTopTenMostVisited(int idCategory);

        List<Renlaza.ASS.Entities.ArticleInfo> ListTopTenMostVisited(object p0, int id);

        List<Renlaza.ASS.Entities.ArticleInfo> ListTopTenMostVisited(int? p0, int? projectId, object p2, int? categoryId);

        List<Renlaza.ASS.Entities.ArticleInfo> ListTopTenMostVisitedPublic(int idCategory);

        List<Renlaza.ASS.Entities.ArticleInfo> ListTopTenMostVisitedPublic(int? p0, int? projectId, object p2, int? categoryId);

        List<Renlaza.ASS.Entities.ArticleInfo> ListTopTenQualified(int idCategory);

        List<Renlaza.ASS.Entities.ArticleInfo> ListTopTenQualified(object p0, int id);

        List<Renlaza.ASS.Entities.ArticleInfo> ListTopTenQualified(int? p0, int? projectId, object p2, int? categoryId);

        List<Renlaza.ASS.Entities.ArticleInfo> ListTopTenQualifiedPublic(int idCategory);

        List<Renlaza.ASS.Entities.ArticleInfo> ListTopTenQualifiedPublic(int? p0, int? projectId, object p2, int? categoryId);

        void ReOpen(int id);

        void Route(Renlaza.ASMS.Entities.RoutingManualInfo routingManualInfo);

        List<Renlaza.ASS.Entities.ArticleInfo> Search(string p0, int[] projects, int[] categories, int[] models, Renlaza.ASMS.Entities.PageInfo pageInfo, Renlaza.ASMS.Entities.RepositoryType _Repository);

        List<Renlaza.ASS.Entities.ArticleInfo> SearchnoChild(string filter, int projectId, int itemId, int value);

        List<Renlaza.ASS.Entities.ArticleInfo> SearchnoCI(string filter, int projectId, int itemId, int value);

        List<Renlaza.ASS.Entities.ArticleInfo> SearchnoFolder(string filter, int projectId, int itemId);

        List<Renlaza.ASS.Entities.ArticleInfo> SearchnoItem(string criteria, int projectId, int id, int relationTypeId);

        List<Renlaza.ASS.Entities.ArticleInfo> SearchNotPublic(string search, int[] projects, int[] categories, int[] models, Renlaza.ASMS.Entities.PageInfo pageInfo);

        List<Renlaza.ASS.Entities.ArticleInfo> SearchPublic(string search, int[] projects, int[] categories, int[] models, Renlaza.ASMS.Entities.PageInfo pageInfo);

        void Update(Renlaza.ASS.Entities.ArticleInfo requestObj);
    }
}

using System.ServiceModel;
using System.ServiceModel.Web;
using Renlaza.Application.Services.Article;
using Renlaza.Application.Services.AdditionalFields;
using Renlaza.Application.Services.File;
using Renlaza.Application.Services.Note;
using GetFilesCommand = Renlaza.Application.Services.File.GetFilesCommand;

namespace Renlaza.Rest.API.Services
{
    /// <summary>
    /// Contract for the Article REST service.
    /// </summary>
    [ServiceContract]
    public interface IArticleREST
    {
        /// <summary>
        /// Method to add the article.
        /// </summary>
        /// <param name="request">The article to create</param>
        /// <returns>Identificator the article</returns>
        [OperationContract]
        [WebInvoke(Method = "POST",
            UriTemplate = "")]
        Renlaza.Application.Services.Article.AddCommand.Response AddArticle(Renlaza.Application.Services.Article.AddCommand.Request request);

        /// <summary>
        /// Method for the add notes in a article.
        /// </summary>
        /// <param name="id">The article identifier.</param>
        /// <param name="request">The add notes request dto</param>
        /// <returns>The response of the add note in article</returns>
        [OperationContract]
        [WebInvoke(Method = "POST",
            UriTemplate = "{id}/note")]
        Renlaza.Application.Services.Note.AddCommand.Response AddNote(string id, Renlaza.Application.Services.Note.AddCommand.Request request);

        /// <summary>
        /// Method for the add relations in a article.
        /// </summary>
        /// <param name="id">The article identifier.</param>
        /// <param name="request">The RelationTypeId and relatedItemId</param>
        /// <returns>The response of the add relations in article</returns>
        [OperationContract]
        [WebInvoke(Method = "POST",
            UriTemplate = "{id}/relation")]
        AddRelationCommand.Response AddRelation(string id, AddRelationCommand.Request request);

        /// <summary>
        /// Method for the add vote in a article.
        /// </summary>
        /// <param name="id">The article identifier.</param>
        /// <param name="request">the request to vote and pendient to vote request </param>
        /// <returns>The response of the add vote in article</returns>
        [OperationContract]
        [WebInvoke(Method = "POST",
            UriTemplate = "{id}/vote")]
        AddVoteCommand.Response AddVote(string id, AddVoteCommand.Request request);

        /// <summary>
        /// Method for the associate folder in a article.
        /// </summary>
        /// <param name="id">The article identifier.</param>
        /// <param name="request">the request to associate folder</param>
        /// <returns>The response of the associate folder in article</returns>
        [OperationContract]
        [WebInvoke(Method = "POST",
            UriTemplate = "{id}/associate/folders")]
        AssociateFolderCommand.Response AssociateFolder(string id, AssociateFolderCommand.Request request);

        /// <summary>
        /// Method for delete the article.
        /// </summary>
        /// <param name="id">The article identifier</param>
        /// <returns>The response of the delete article</returns>
        [OperationContract]
        [WebInvoke(Method = "DELETE",
            UriTemplate = "{id}")]
        Renlaza.Application.Services.Article.DeleteCommand.Response DeleteArticle(string id);

        /// <summary>
        /// Method for delete a relation in a article.
        /// </summary>
        /// <param name="id">The article identifier.</param>
        /// <param name="relatedItemType">the related item type</param>
        /// <param name="relatedItemId">The related item identifier.</param>
        /// <param name="relationTypeId">the relation type identifier</param>
        /// <param name="isReverse">is reverse relation</param>
        /// <returns>The response of the delete relations in article</returns>
        [OperationContract]
        [WebInvoke(Method = "DELETE",
            UriTemplate = "{id}/{relatedItemType}/{relatedItemId}/relation?relationTypeId={relationTypeId}&isReverse={isReverse}")]
        DeleteRelationCommand.Response DeleteRelation(string id, string relatedItemType, string relatedItemId, string relationTypeId, string isReverse);

        /// <summary>
        /// Method for disassociate the folder in a article.
        /// </summary>
        /// <param name="id">The article identifier.</param>
        /// <param name="request">the request to disassociate folder</param>
        /// <returns>The response of the disassociate folder in article</returns>
        [OperationContract]
        [WebInvoke(Method = "POST",
            UriTemplate = "{id}/disassociate/folders")]
        DisassociateFolderCommand.Response DisassociateFolder(string id, DisassociateFolderCommand.Request request);

        /// <summary>
        /// Method for obtaining additional fields of an Article.
        /// </summary>
        /// <param name="request">The article identifier.</param>
        /// <returns>The response of the additional fields article</returns>
        [OperationContract]
        [WebInvoke(Method = "POST",
            UriTemplate = "additionalfields")]
        GetAdditionalsFieldsCommand.Response GetAdditionalFields(GetAdditionalsFieldsCommand.Request request);

        /// <summary>
        /// Method to get the list of top articles.
        /// </summary>
        /// <param name="filter">The filter to searh.</param>
        /// <param name="privacy">The privacy of the articles to search.</param>
        /// <param name="projectId">The project identifier.</param>
        /// <param name="categoryId">The category identifier.</param>
        /// <returns>The response of the get top list article.</returns>
        [OperationContract]
        [WebGet(UriTemplate = "{filter}/{privacy}/list?project={projectId}&category={categoryId}")]
        GetTopListCommand.Response GetTopArticles(string filter, string privacy, string projectId, string categoryId);

        /// <summary>
        /// Method to get the list of folders associated with article
        /// </summary>
        /// <param name="id">Item identifier (article)</param>
        /// <param name="projectId">Project id</param>
        /// <returns>Response with list of folders associated</returns>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/project/{projectId}/folders/associated")]
        GetAssociatedFoldersCommand.Response GetAssociatedFolders(string id, string projectId);

        /// <summary>
        /// Method for obtaining the files of a Article.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <param name="uploadType">The upload type.</param>
        /// <param name="additionalFieldId">The additional field id.</param>
        /// <returns>The response of the files article</returns>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/files?uploadType={uploadType}&additionalFieldId={additionalFieldId}")]
        GetFilesCommand.Response GetFiles(string id, string uploadType, string additionalFieldId);

        /// <summary>
        /// Method for obtaining the histories of an article.
        /// </summary>
        /// <param name="id">The article identifier.</param>
        /// <param name="isClosed">Is closed.</param>
        /// <param name="consoleType">The console type.</param>
        /// <param name="language">The language.</param>
        /// <returns>The response of the histories article</returns>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/history/list?isClosed={isClosed}&consoleType={consoleType}&language={language}")]
        GetCommand.Response GetHistory(string id, string isClosed, string consoleType, string language);

        /// <summary>
        /// Method for obtaining the list of articles.
        /// </summary>
        /// <param name="request">The request list of articles.</param>
        /// <returns>The response of the list article</returns>
        [OperationContract]
        [WebInvoke(Method = "POST",
            UriTemplate = "list")]
        GetArticlesCommand.Response GetList(GetArticlesCommand.Request request);

        /// <summary>
        /// Method for obtaining an article.
        /// </summary>
        /// <param name="id">The article identifier.</param>
        /// <param name="addHit">Add hit or no</param>
        /// <returns>The response of the object article</returns>
        [OperationContract]
        [WebGet(UriTemplate = "{id}?addHit={addHit}")]
        GetObjectCommand.Response GetObject(string id, string addHit);

        /// <summary>
        /// Method for obtaining the list of pedient votes in an article.
        /// </summary>
        /// <param name="id">Item Id (article)</param>
        /// <param name="stateId">Vote status identifier</param>
        /// <returns>Response with pendient votes list.</returns>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/states/{stateId}/pending/vote")]
        GetPendingVoteCommand.Response GetPendingVote(string id, string stateId);

        /// <summary>
        /// Method for obtaining the relations list of articles.
        /// </summary>
        /// <param name="id">The item identifier.</param>
        /// <param name="relatedItemType">The related item type.</param>
        /// <param name="repository">The repository.</param>
        /// <param name="relationTypeId">The relation type identifier.</param>
        /// <param name="isReverse">Verify if the relation is reverse.</param>
        /// <param name="language">The language.</param>
        /// <returns>The response of the relations list article</returns>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/{relatedItemType}/relations/list?repository={repository}&relationTypeId={relationTypeId}&isReverse={isReverse}&language={language}")]
        GetRelationsCommand.Response GetRelations(string id, string relatedItemType, string repository, string relationTypeId, string isReverse, string language);

        /// <summary>
        /// Method for modify the article state to open.
        /// </summary>
        /// <param name="id">The identifier of the article</param>
        /// <returns>The state article open</returns>
        [OperationContract]
        [WebInvoke(Method = "PUT",
            UriTemplate = "{id}/open")]
        OpenArticleCommand.Response OpenArticle(string id);

        /// <summary>
        /// Method to search the article.
        /// </summary>
        /// <param name="request">The filter to search.</param>
        /// <returns>The response of the get search article</returns>
        [OperationContract]
        [WebInvoke(Method = "POST",
            UriTemplate = "search")]
        SearchArticleCommand.Response SearchArticle(SearchArticleCommand.Request request);

        /// <summary>
        /// Method for the modify an article in a article REST service.
        /// </summary>
        /// <param name="id">The article identifier.</param>
        /// <param name="request">The article request</param>
        /// <returns>The response of the modify an article</returns>
        [OperationContract]
        [WebInvoke(Method = "PUT",
            UriTemplate = "{id}")]
        UpdateCommand.Response UpdateArticle(string id, UpdateCommand.Request request);
    }
}

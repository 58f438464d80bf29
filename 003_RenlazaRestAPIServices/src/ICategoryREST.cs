using System.ServiceModel;
using System.ServiceModel.Web;
using Renlaza.Application.Services.Category;

namespace Renlaza.Rest.API.Services
{
    /// <summary>
    /// Interface of category rest service
    /// </summary>
    [ServiceContract]
    public interface ICategoryREST
    {
        /// <summary>
        /// Method to get the article of specific category
        /// </summary>
        /// <param name="id">The id of category</param>
        /// <param name="request">The request to search category</param>
        /// <returns>Response with categories list</returns>
        [OperationContract]
        [WebInvoke(Method = "POST",
            UriTemplate = "{id}/article/list")]
        ListArticlesCommand.Response GetArticles(string id, ListArticlesCommand.Request request);

    }
}

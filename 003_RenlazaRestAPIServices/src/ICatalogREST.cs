using System.ServiceModel;
using System.ServiceModel.Web;
using Renlaza.Application.Services.Catalog;

namespace Renlaza.Rest.API.Services
{
    /// <summary>
    /// Interface of catalog rest service
    /// </summary>
    [ServiceContract]
    public interface ICatalogREST
    {
        /// <summary>
        /// Gets the list of catalog
        /// </summary>
        /// <param name="catalogName">Catalog name</param>
        /// <param name="language">Language</param>
        [OperationContract]
        [WebGet(UriTemplate = "{catalogName}?language={language}")]
        GetCatalogCommand.Response GetCatalog(string catalogName, string language);
    }
}

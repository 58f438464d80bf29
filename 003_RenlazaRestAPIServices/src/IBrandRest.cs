using System.ServiceModel;
using System.ServiceModel.Web;
using Renlaza.Application.Services.Brand;

namespace Renlaza.Rest.API.Services
{
    /// <summary>
    /// Interface of brand rest service
    /// </summary>
    [ServiceContract]
    public interface IBrandRest
    {
        /// <summary>
        /// Gets the brand
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "console/{consoleType}")]
        GetBrandCommand.Response GetBrand(string consoleType);
    }
}

using System.ServiceModel;
using System.ServiceModel.Web;
using Renlaza.Application.Services.Company;
using Renlaza.Application.Services.AdditionalFields;

namespace Renlaza.Rest.API.Services
{
    /// <summary>
    /// Contract for the Company REST service.
    /// </summary>
    [ServiceContract]
    public interface ICompanyREST
    {
        /// <summary>
        /// Method for the add Company in a Company REST service.
        /// </summary>
        /// <param name="request">The add Company request</param>
        /// <returns>The response of the add Company</returns>
        [OperationContract]
        [WebInvoke(Method = "POST",
            UriTemplate = "")]
        AddCommand.Response AddCompany(AddCommand.Request request);

        /// <summary>
        /// Method for obtaining additional fields of Company.
        /// </summary>
        /// <param name="request">The company identifier.</param>
        /// <returns>The response of the additional fields Company</returns>
        [OperationContract]
        [WebInvoke(Method = "POST",
            UriTemplate = "additionalfields")]
        GetAdditionalsFieldsCommand.Response GetAdditionalFields(GetAdditionalsFieldsCommand.Request request);

        /// <summary>
        /// Method for obtaining the details of a Company.
        /// </summary>
        /// <param name="id">The identifier</param>
        /// <returns>The response of the detail company</returns>
        [OperationContract]
        [WebGet(UriTemplate = "{id}")]
        GetDetailCommand.Response GetDetail(string id);

        /// <summary>
        /// Method for modify an Company in a Company REST service.
        /// </summary>
        /// <param name="id">The company identifier.</param>
        /// <param name="request">The company request</param>
        /// <returns>The response of the modify a company</returns>
        [OperationContract]
        [WebInvoke(Method = "PUT",
            UriTemplate = "{id}")]
        UpdateCommand.Response UpdateCompany(string id, UpdateCommand.Request request);
    }
}

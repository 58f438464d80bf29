using System.ServiceModel;
using System.ServiceModel.Web;
using Renlaza.Application.Services.AdditionalFields;

namespace Renlaza.Rest.API.Services
{
    /// <summary>
    /// Interface of additional fields rest service
    /// </summary>
    [ServiceContract]
    public interface IAdditionalFieldsREST
    {
        /// <summary>
        /// Gets the collection of additional fields
        /// </summary>
        /// <param name="itemType">Item type</param>
        /// <param name="request">Request with optional parameters</param>
        [OperationContract]
        [WebInvoke(Method = "POST",
            UriTemplate = "{itemType}")]
        GetAdditionalsFieldsCommand.Response GetAdditionalFields(string itemType, GetAdditionalsFieldsCommand.Request request);

        /// <summary>
        /// Gets values associated with the field
        /// </summary>
        /// <param name="id">Id catalog lookup</param>
        /// <param name="fieldType">Field type</param>
        /// <param name="dataType">Data type</param>
        /// <param name="parentId">Parent id</param>
        /// <param name="catalogId">Catalog id</param>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/type/{fieldType}/values?dataType={dataType}&parentId={parentId}&catalogId={catalogId}")]
        GetLookupFieldsValuesCommand.Response GetLookupFieldsValues(string id, string fieldType, string dataType, string parentId, string catalogId);

        /// <summary>
        /// Gets hierarchy associated with catalog lookup field
        /// </summary>
        /// <param name="id">The id of item</param>
        /// <param name="catalogId">The id of catalog</param>
        /// <param name="type">The type of field</param>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/catalog/{catalogId}/fieldType/{type}/hierarchy")]
        GetHierarchyCommand.Response GetHierarchy(string id, string type, string catalogId);
    }
}

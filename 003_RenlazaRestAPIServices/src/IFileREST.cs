using System.IO;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Threading.Tasks;
using Renlaza.Application.Services.File;
using static Renlaza.Application.Services.Utils.File;

namespace Renlaza.Rest.API.Services
{
    /// <summary>
    /// Contract for the File REST service.
    /// </summary>
    [ServiceContract]
    public interface IFileREST
    {
        /// <summary>
        /// Add the files
        /// </summary>
        /// <param name="data">Metada of the file</param>
        /// <returns>List of results to upload a file</returns>
        [OperationContract]
        [WebInvoke(Method = "POST",
            UriTemplate = "")]
        List<FileResult> AddFile(Stream data);

        /// <summary>
        /// Method to delete the file.
        /// </summary>
        /// <param name="id">The Identificator the file</param>
        /// <param name="uploadType">The from the upload</param>
        /// <param name="request">The delete command request</param>
        /// <returns>Verification of the delete</returns>
        [OperationContract]
        [WebInvoke(Method = "DELETE",
            UriTemplate = "{id}?uploadType={uploadType}")]
        DeleteCommand.Response DeleteFile(string id, string uploadType, DeleteCommand.Request request);

        /// <summary>
        /// Method to delete temporary files
        /// </summary>
        /// <param name="concept">The concept</param>
        /// <param name="itemId">The item identifier</param>
        /// <param name="fieldId">The additional field in case of file additional field</param>
        /// <returns>Response</returns>
        [OperationContract]
        [WebInvoke(Method ="DELETE",
            UriTemplate = "temporary/itemId/{itemId}/concept/{concept}?field={fieldId}")]
        DeleteTemporaryCommand.Response DeleteTemporary(string concept, string itemId, string fieldId);

        /// <summary>
        /// Method for obtaining image.
        /// </summary>
        /// <param name="id">The picture identifier</param>
        /// <returns>The response of the image match</returns>
        [OperationContract]
        [WebGet(UriTemplate = "{id}")]
        Task<Stream> Download(string id);

        /// <summary>
        /// Method to download temporary file.
        /// </summary>
        /// <param name="fileName">The file name</param>
        /// <param name="concept">The file concept</param>
        /// <param name="itemId">The id of item</param>
        /// <param name="uploadType">Upload type</param>
        /// <param name="additionalFieldId">Additional field id</param>
        /// <returns>Response with temporary file</returns>
        [OperationContract]
        [WebGet(UriTemplate = "temporary/{fileName}/concept/{concept}/itemId/{itemId}/upload/{uploadType}?additionalFieldId={additionalFieldId}")]
        Task<Stream> DownloadTemp(string fileName, string concept, string itemId, string uploadType, string additionalFieldId);

        /// <summary>
        /// Method to get the picture.
        /// </summary>
        /// <param name="name">The picture identifier</param>
        /// <param name="type">The picture type</param>
        /// <param name="typeId">The picture type</param>
        /// <returns>The response of the user</returns>
        [OperationContract]
        [WebGet(UriTemplate = "image/{name}/type/{type}/id/{typeId}")]
        GetPictureCommand.Response GetImage(string name, string type, string typeId);
    }
}

namespace Renlaza.Rest.API.Services.ClientServiceLayer.Interfaces
{
    using Renlaza.Application.Services.File;
    using static Renlaza.Application.Services.Utils.File;
    using System.Collections.Generic;
    using System.IO;
    using System.ServiceModel;
    using System.ServiceModel.Web;

    /// <summary>
    /// Define la tabla de interfáz de archivos
    /// </summary>
    [ServiceContract]
    public interface IFile
    {
        /// <summary>Método para anadir un archivo a x entidad</summary>
        /// <param name="data">Lista de elementos</param>
        /// <returns>element</returns>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "attach")]
        List<FileResult> AddFile(Stream data);

        /// <summary>API para eliminar un archivo</summary>
        /// <param name="id">Identificador del ARCHIVO</param>
        /// <param name="uploadType">Tipo de carga (Portal correspondencia)</param>
        /// <param name="request">Request del comando DeleteCommand</param>
        /// <returns>Respuesta a elimar archivo</returns>
        [OperationContract]
        [WebInvoke(Method = "DELETE", UriTemplate = "{id}?uploadType={uploadType}")]
        DeleteCommand.Response DeleteFile(string id, string uploadType, DeleteCommand.Request request);

        /// <summary>
        /// Api que elimina archivos temporales 
        /// </summary>
        /// <param name="concept">Tipo de item</param>
        /// <param name="itemId">identificador del archivo temporal</param>
        /// <param name="fieldId">Identificado de campo</param>
        /// <returns>response respuesta comando DeleteTemporaryCommand</returns>
        [OperationContract]
        [WebInvoke(Method = "DELETE", UriTemplate = "temporary/itemId/{itemId}/concept/{concept}?field={fieldId}")]
        DeleteTemporaryCommand.Response DeleteTemporary(string concept, string itemId, string fieldId);
    }
}

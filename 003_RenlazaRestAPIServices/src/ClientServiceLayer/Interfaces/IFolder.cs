namespace Renlaza.Rest.API.Services.ClientServiceLayer.Interfaces
{
    using Renlaza.Application.Services.Folder;
    using System.ServiceModel;
    using System.ServiceModel.Web;

    /// <summary>
    /// Interfáz de folders
    /// </summary>
    [ServiceContract]

    public interface IFolder
    {
        /// <summary>Metodo consultar los servicios de una carpeta</summary>
        /// <param name="id">Identificador de la carpeta</param>
        /// <returns>Lista de servicios</returns>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/services")]
        GetServicesCommand.Response GetServices(string id);
    }
}

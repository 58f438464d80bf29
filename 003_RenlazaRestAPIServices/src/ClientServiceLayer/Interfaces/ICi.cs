namespace Renlaza.Rest.API.Services.ClientServiceLayer.Interfaces
{
    using Renlaza.Application.Services.Ci;
    using System.ServiceModel;
    using System.ServiceModel.Web;

    /// <summary>
    /// Interfaz de los ci's
    /// </summary>
    [ServiceContract]
    public interface ICi
    {
        /// <summary>Obtener lista de CI's por parametros</summary>
        /// <param name="id">puede ser el id del proyecto, el id de la categoria o nulo</param>
        /// <param name="projectId">indica si es por categoria o por proyecto</param>
        /// <param name="type">Tipo de ci</param>
        /// <param name="criteria">valor por el cual se desea buscar asociado a serialnumber, description o type</param>
        /// <returns>Lista de CI's</returns>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/search?projectId={projectId}&type={type}&criteria={criteria}")]
        SearchCiCardCommand.Response SearchCiCard(string id, string projectId, string type, string criteria);
    }
}

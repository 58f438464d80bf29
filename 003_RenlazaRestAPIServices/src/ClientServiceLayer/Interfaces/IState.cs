namespace Renlaza.Rest.API.Services.ClientServiceLayer.Interfaces
{
    using Renlaza.Application.Services.Entities.USDK;
    using System.Collections.Generic;
    using System.ServiceModel;
    using System.ServiceModel.Web;

    /// <summary>
    /// Interfáz de estados
    /// </summary>
    [ServiceContract]
    public interface IState
    {
        /// <summary>
        /// Metodo para obtener las razones de un estado
        /// </summary>
        /// <param name="id">Identificador del estado</param>
        /// <param name="originalStateId">Identificador de estado original</param>
        /// <returns>Lista de razones</returns>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/reasons?originalStateId={originalStateId}")]
        List<ComboElement> GetReasons(string id, string originalStateId);
    }
}

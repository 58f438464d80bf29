namespace Renlaza.Rest.API.Services.ClientServiceLayer.Interfaces
{
    using Renlaza.Application.Services.Entities;
    using Renlaza.Application.Services.Model;
    using Renlaza.Rest.API.Services.ClientServiceLayer.Entities;
    using System.ServiceModel;
    using System.ServiceModel.Web;

    /// <summary>
    /// Interfáz de modelos
    /// </summary>
    [ServiceContract]
    public interface IModel
    {
        /// <summary>Metodo para obtener las opciones ó estados del estado actual</summary>
        /// <param name="id">Identificador del modelo</param>
        /// <param name="itemType">Identificador de tipo de item</param>
        /// <param name="stateId">Identificador de estado</param>
        /// <returns>Lista de estados</returns>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/{itemType}/states?stateId={stateId}")]
        GetStatesByModelCommand.Response GetStatesByModel(string id, string itemType, string stateId);

        /// <summary>Metodo para obtener la lista de estados por modelo a partir del usuario</summary>
        /// <param name="id">Identificador de modelo</param>
        /// <param name="itemType">Tipo de item</param>
        /// <returns>Lista de estados por cliente</returns>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/{itemType}/userStates")]
        GetUserStatesCommand.Response GetUserStates(string id, string itemType);
    }
}

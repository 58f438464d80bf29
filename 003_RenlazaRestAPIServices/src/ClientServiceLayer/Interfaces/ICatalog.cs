namespace Renlaza.Rest.API.Services.ClientServiceLayer.Interfaces
{
    using Renlaza.Rest.API.Services.ClientServiceLayer.Entities;
    using System.Collections.Generic;
    using System.ServiceModel;
    using System.ServiceModel.Web;

    /// <summary>
    /// Interfáz de catalogos del api
    /// </summary>
    [ServiceContract]
    public interface ICatalog
    {
        /// <summary>
        /// Metodo que permite obtener los registros de un catalogo
        /// </summary>
        /// <param name="name">Nombre del campo adicional</param>
        /// <returns>lista con información del catalogo</returns> 
        [OperationContract]
        [WebGet(UriTemplate = "{name}")]
        List<ComboStringElement> GetCatolog(string name);
    }
}

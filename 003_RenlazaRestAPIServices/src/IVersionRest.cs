namespace Renlaza.Rest.API.Services
{
    using System.ServiceModel;
    using System.ServiceModel.Web;

    /// <summary>
    /// Contrato para el servicio que retorna la versión de la aplicación.
    /// </summary>
    [ServiceContract]
    public interface IVersionRest
    {
        /// <summary>
        /// Método que retorna la versión.
        /// </summary>
        /// <returns>La fecha de la versión, es fundamental en el cliente para saber la que respuesta enviar al menu.</returns>
        [OperationContract]
        [WebGet(UriTemplate = "")]
        long GetVersion();
    }
}

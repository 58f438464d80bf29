namespace Renlaza.Rest.API.Services.ClientServiceLayer.Interfaces
{
    using Renlaza.Application.Services.Entities.USDK;
    using Renlaza.Rest.API.Services.ClientServiceLayer.Entities;
    using System.Collections.Generic;
    using System.ServiceModel;
    using System.ServiceModel.Web;

    /// <summary>
    /// Interfáz de autorización del api
    /// </summary>
    [ServiceContract]
    public interface IAutorization
    {
        /// <summary>
        /// Metodo para validacion de autenticación de un usuario
        /// </summary>
        /// <param name="dataElements">Datos para login</param>
        /// <returns>Connection data</returns> 
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "login")]
        List<ResponseData> Login(List<ComboStringElement> dataElements);

        /// <summary>
        /// Método para destruir la sessión del login al panel
        /// </summary>
        /// <returns>indica si se desconectó o no</returns>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "logout")]
        bool Logout();
    }
}

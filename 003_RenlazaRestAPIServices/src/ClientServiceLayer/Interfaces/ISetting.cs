namespace Renlaza.Rest.API.Services.ClientServiceLayer.Interfaces
{
    using Renlaza.Application.Services.Entities.USDK;
    using Renlaza.Application.Services.Setting;
    using System.Collections.Generic;
    using System.ServiceModel;
    using System.ServiceModel.Web;

    /// <summary>
    /// Interfáz de setting
    /// </summary>
    [ServiceContract]
    public interface ISetting
    {
        /// <summary>
        /// Metodo que se encarga llamar al sso y obtener un valor de parametro general
        /// </summary>
        /// <param name="request">Request de parametros de consulta</param>
        /// <returns>string valor del parametro</returns>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "value")]
        string GetValueSettingGeneral(GetValueCommand.Request request);

        /// <summary>
        /// Metodo que permite obtener la lista de servidores
        /// </summary>
        /// <returns>Lista de servidores</returns>
        [OperationContract]
        [WebGet(UriTemplate = "servers")]
        List<ResponseData> GetServers();

        /// <summary>
        /// Metodo para traer la lista de parametros generales
        /// </summary>
        /// <param name="applicationCode">Código de la aplicación</param>
        /// <returns>Lista de parametros generales</returns>
        [OperationContract]
        [WebGet(UriTemplate = "{applicationCode}/list")]
        List<GetListCommand.SettingInfo> GetList(string applicationCode);

        /// <summary>
        /// Método para obtener las licencias del servidor
        /// </summary>
        /// <param name="applicationCode">Código de la aplicación</param>
        /// <returns>Response con la colección de licencias</returns>
        [OperationContract]
        [WebGet(UriTemplate = "{applicationCode}/license")]
        List<Renlaza.Application.Services.Entities.ResponseData> GetLicenses(string applicationCode);

        /// <summary>
        /// Metodo que se encarga llamar al sso y obtener un valor de parametro general
        /// </summary>
        /// <param name="request">Request de parametros de consulta</param>
        /// <returns>string valor del parametro</returns>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "asms")]
        string GetAsmsSetting(GetValueCommand.Request request);
    }
}

namespace Renlaza.Rest.API.Services
{
    using System.ServiceModel;
    using System.ServiceModel.Web;
    using Renlaza.Application.Services.Setting;

    /// <summary>
    /// Servicios Rest relacionados con la configuración.
    /// </summary>
    [ServiceContract]
    public interface ISettingREST
    {
        /// <summary>
        /// Obtiene las plantillas del chat dependiendo del proyecto seleccionado.
        /// </summary>
        /// <param name="projectId"> El id del proyecto para filtrar las plantillas de este. </param>
        /// <returns> GetTemplateChatCommand.Response con los datos solicitados. </returns>
        [OperationContract]
        [WebGet(UriTemplate = "project/{projectId}/chat/template")]
        GetTemplateChatCommand.Response GetTemplateChat(string projectId);

        /// <summary>
        /// Obtiene los datos de setting filtrados por applicationCode.
        /// </summary>
        /// <param name="applicationCode"> Code del contexto a trabajar. </param>
        /// <returns> GetListCommand.Response con los datos solicitados. </returns>
        [OperationContract]
        [WebGet(UriTemplate = "{applicationCode}/list")]
        GetListCommand.Response GetList(string applicationCode);

        /// <summary>
        /// Obtiene los valores de configuración solicitados.
        /// </summary>
        /// <param name="request"> La petición con la información a consultar. </param>
        /// <returns> GetValueCommand.Response con los datos solicitados. </returns>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "search")]
        GetValueCommand.Response GetSettingValues(GetValueCommand.Request request);

        /// <summary>
        /// Obtiene la configuración de la url de administración.
        /// </summary>
        /// <returns> La respuesta del valor solicitado. </returns>
        [OperationContract]
        [WebGet(UriTemplate = "admurl")]
        GetValueCommand.Response GetAdminUrl();

        /// <summary>
        /// Obtiene la configuración de ASMS.
        /// </summary>
        /// <param name="key"> El nombre del valor solicitado. </param>
        /// <param name="type"> El tipo de dato a convertir. </param>
        /// <returns> La respuesta del valor solicitado. </returns>
        [OperationContract]
        [WebGet(UriTemplate = "asms/key/{key}/type/{type}")]
        GetValueCommand.Response GetAsmsSetting(string key, string type);
    }
}

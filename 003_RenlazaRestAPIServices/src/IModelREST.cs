using Renlaza.Application.Services.Interface;
using Renlaza.Application.Services.Model;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace Renlaza.Rest.API.Services
{
    /// <summary>
    /// Controlador para todos los verbos relacionado con modelos
    /// </summary>
    [ServiceContract]
    public interface IModelREST
    {
        /// <summary>
        /// Evalúa el impacto obteniendo un nivel de riesgo
        /// </summary>
        /// <param name="id">Identificador del modelo</param>
        /// <param name="language">Idioma</param>
        /// <param name="request">Objeto con los datos necesarios</param>
        [OperationContract]
        [WebInvoke(Method = WebRequestMethods.Http.Post, UriTemplate = "{id}/risk/level?language={language}")]
        EvaluateRiskCommand.Response EvaluateRisk(string id, string language, EvaluateRiskCommand.Request request);

        /// <summary>
        /// Obtiene la configuración del Campo de las Interfaces en el detalle de una petición
        /// </summary>
        /// <param name="id">Identificador del modelo</param>
        /// <param name="itemType">tipo de ítem</param>
        /// <param name="consoleType">Tipo de consola para obtener la configuración actual</param>
        /// <param name="statusId">Identificador del estado para una petición</param>
        /// <param name="isView">Indica si los campos se usan para pestaña de visualización o para pestaña de integración</param>
        /// <param name="language">Idioma</param>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/interfacefield?itemType={itemType}&consoleType={consoleType}&statusId={statusId}&isView={isView}&language={language}")]
        GetInterfacesCommand.Response GetInterfaceField(string id, string itemType, string consoleType, string statusId, string isView, string language);

        /// <summary>
        /// Obtiene el listado de modelos segun el tipo de ítem
        /// </summary>
        /// <param name="itemType">Tipo de ítem</param>
        [OperationContract]
        [WebGet(UriTemplate = "{itemType}/list")]
        GetModelsByTypeCommand.Response GetModels(string itemType);

        /// <summary>
        /// Obtiene los perfiles de usuario pertenecientes al proyecto, que puedan atender un requerimiento del servicio
        /// </summary>
        /// <param name="id">Identificador del modelo</param>
        /// <param name="itemType">Tipo de ítem</param>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/type/{itemtype}/profiles/list")]
        GetProfilesCommand.Response GetProfiles(string id, string itemType);

        /// <summary>
        /// Obtiene el modelo risgo el cual esta asociado al proyecto 
        /// y pertenece a un estado que puede ser `Inicial` o `Completado`
        /// </summary>
        /// <param name="id">Identificador del modelo</param>
        /// <param name="stateId">Identificador del estado</param>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/status/{stateId}/risk")]
        GetRiskCommand.Response GetRisk(string id, string stateId);

        /// <summary>
        /// Obtiene los derivados de un estado
        /// </summary>
        /// <param name="id">Identificador del modelo</param>
        /// <param name="itemType">Tipo de ítem</param>
        /// <param name="stateId">Identificador del estado</param>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/{itemType}/states?stateId={stateId}")]
        GetStatesByModelCommand.Response GetStatesByModel(string id, string itemType, string stateId);
    }
}

using Renlaza.Application.Services.Priority;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace Renlaza.Rest.API.Services
{
    /// <summary>
    /// Controlador para todos los verbos relacionado con prioridad
    /// </summary>
    [ServiceContract]
    public interface IPriorityREST
    {
        /// <summary>
        /// Obtiene la prioridad a partir  del cruce de impacto y urgencia
        /// </summary>
        /// <param name="itemType">Tipo de ítem</param>
        /// <param name="request">Objeto con los datos necesarios</param>
        [OperationContract]
        [WebInvoke(Method = WebRequestMethods.Http.Post, UriTemplate = "{itemType}")]
        GetFromImpactAndUrgencyCommand.Response GetFromImpactAndUrgency(string itemType, GetFromImpactAndUrgencyCommand.Request request);
    }
}

using Renlaza.Application.Services.Mail;
using System.IO;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace Renlaza.Rest.API.Services
{
    /// <summary>
    /// Mail endpoints for sending messages and handling template tags. SendMail takes the raw
    /// request body as a Stream, so WCF does not deserialize it and the method must parse the
    /// content itself. A Stream parameter must be the only body parameter of the operation. In
    /// GetTagList the query key is spelled "itemtype" in lowercase, so callers must send that exact
    /// spelling.
    /// </summary>
    [ServiceContract]
    public interface IMailRest
    {
        /// <summary>
        /// Envía un correo
        /// </summary>
        /// <param name="data">Objeto con los datos necesarios</param>
        [OperationContract]
        [WebInvoke(Method = WebRequestMethods.Http.Post, UriTemplate = "")]
        SendMailCommand.Response SendMail(Stream data);

        /// <summary>
        /// Obtiene el listado de tags a partir de un modelo, tipo de ítem  y el idioma
        /// </summary>
        /// <param name="itemType">Tipo de ítem</param>
        /// <param name="type">Identificador de tipo de tag</param>
        /// <param name="modelId">Identificador del modelo</param>
        /// <param name="language">Idioma</param>
        /// <param name="projectId">Identificador del proyecto</param>
        [OperationContract]
        [WebGet(UriTemplate = "type/{type}/tag/list?itemtype={itemType}&model={modelId}&project={projectId}&language={language}")]
        TagListCommand.Response GetTagList(string type, string itemType, string modelId, string projectId, string language);

        /// <summary>
        /// Reemplaza un tag 
        /// </summary>
        /// <param name="request">Objeto con los datos necesarios</param>
        [OperationContract]
        [WebInvoke(Method = WebRequestMethods.Http.Post, UriTemplate = "tag/replace")]
        ReplaceTextCommand.Response ReplaceText(ReplaceTextCommand.Request request);
    }
}

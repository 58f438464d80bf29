namespace Renlaza.Rest.API.Services
{
    using System.ServiceModel;
    using System.ServiceModel.Web;
    using Renlaza.Application.Services.Template;

    /// <summary>
    /// Servicios Rest de la entidad templates.
    /// </summary>
    [ServiceContract]
    public interface ITemplateREST
    {
        /// <summary>
        /// Agrega un Template.
        /// </summary>
        /// <param name="request"> La petición con la información del Template a agregar. </param>
        /// <param name="itemType"> El tipo de item al que se le agrega el template. </param>
        /// <returns> AddTemplateCommand.Response con los datos solicitados. </returns>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "itemtype/{itemType}")]
        AddTemplateCommand.Response AddTemplate(string itemType, AddTemplateCommand.Request request);

        /// <summary>
        /// Eliminar una template por el id.
        /// </summary>
        /// <param name="id"> El id del template a eliminar. </param>
        /// <returns> DeleteTemplateCommand.Response con los datos solicitados. </returns>
        [OperationContract]
        [WebInvoke(Method = "DELETE", UriTemplate = "{id}")]
        DeleteTemplateCommand.Response DeleteTemplate(string id);

        /// <summary>
        /// Obtiene un objeto para enviar el correo del template.
        /// </summary>
        /// <param name="id"> El id de template. </param>
        /// <returns> GetMailObjectCommand.Response con los datos solicitados. </returns>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/mail/detail")]
        GetMailObjectCommand.Response GetMailTemplateObject(string id);

        /// <summary>
        /// Actualiza un Template.
        /// </summary>
        /// <param name="id"> ID del template a actualizar. </param>
        /// <param name="request"> La clase con la informacion del template. </param>
        /// <returns> UpdateTemplateCommand.Response con los datos solicitados. </returns>
        [OperationContract]
        [WebInvoke(Method = "PUT", UriTemplate = "{id}")]
        UpdateTemplateCommand.Response UpdateTemplate(string id, UpdateTemplateCommand.Request request);
    }
}

using Renlaza.Application.Services.Risk;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace Renlaza.Rest.API.Services
{
    /// <summary>
    /// Controlador para todos los verbos relacionado con riesgos
    /// </summary>
    [ServiceContract]
    public interface IRiskREST
    {
        /// <summary>
        /// Obtiene el listado de respuestas de la evaluación de controlde riesgos
        /// </summary>
        /// <param name="language">Lenguaje de la aplicación</param>
        [OperationContract]
        [WebGet(UriTemplate = "list?language={language}")]
        GetListCommand.Response GetList(string language);

        /// <summary>
        /// Obtiene las preguntas del control de riesgos se esta configurado en la administración
        /// </summary>
        /// <param name="id">Identificador del control de riegos</param>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/questions")]
        GetRiskQuestionsCommand.Response GetQuestions(string id);
    }
}

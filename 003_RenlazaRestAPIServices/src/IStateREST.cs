namespace Renlaza.Rest.API.Services
{
    using System.ServiceModel;
    using System.ServiceModel.Web;
    using Renlaza.Application.Services.State;

    /// <summary>
    /// Servicios Rest relacionados con estados.
    /// </summary>
    [ServiceContract]
    public interface IStateREST
    {
        /// <summary>
        /// Obtiene las razones iniciales para una model por el ID del Model Status.
        /// </summary>
        /// <param name="id"> El id del estado incial. </param>
        /// <param name="language"> El lenguaje de la consulta. </param>
        /// <returns> GetInitialReasonsCommand.Response con los datos solicitados. </returns>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/reasons/list?language={language}")]
        GetInitialReasonsCommand.Response GetInitialReasons(string id, string language);

        /// <summary>
        /// Obtiene las razones activas para una model.
        /// </summary>
        /// <param name="id"> El id del model status. </param>
        /// <param name="originalStateId"> Identificador del estado de origen. </param>
        /// <returns> GetReasonByStateCommand.Response con los datos solicitados. </returns>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/reasons?originalStateId={originalStateId}")]
        GetReasonByStateCommand.Response GetReasonByState(string id, string originalStateId);

        /// <summary>
        /// Valida si el estado hacia el cual se está cambiando el requerimiento tiene o no actividades activas.
        /// </summary>
        /// <param name="id"> El id del model status. </param>
        /// <returns> ValidateActiveTasksCommand.Response con los datos solicitados. </returns>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/tasks")]
        ValidateActiveTasksCommand.Response ValidateActiveTask(string id);
    }
}

using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;
using Renlaza.Component.Chat.Entities;
using Renlaza.Rest.API.Services.Integrations.Entities;

namespace Renlaza.Rest.API.Services.Integrations
{
    /// <summary>
    /// Interfaz con los servicios para el chat
    /// </summary>
    [ServiceContract]
    public interface IChatRest
    {
        /// <summary>
        /// Creación de un proyecto, para obtener el idproyecto
        /// </summary>
        /// <param name="project">Proyecto para adicionar</param>
        /// <returns>Proyecto adicionado</returns>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "project")]
        ProjectInfo AddProject(Project project);

        /// <summary>
        /// Adiciona o actualiza usuarios
        /// </summary>
        /// <param name="personInfo">Información para adicionar o actualizar los usuarios</param>
        /// <param name="projectId">Id del proyecto del chat para buscar o adicionar </param>
        /// <returns>Usuarios adicionados o actualizados</returns>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "user/add/projectid/{projectid}")]
        PersonInfo AddUsers(PersonInfo personInfo, string projectId);

        /// <summary>
        /// Obtener la conversación mediante el SessionId
        /// </summary>
        /// <param name="sessionId">SessionId </param>
        /// <returns>Conversación</returns>
        [OperationContract]
        [WebGet(UriTemplate = "conversation/{sessionId}")]
        List<ConversationInfo> GetChat(string sessionId);

        /// <summary>
        /// Verifica que el usuario se un usuario que se autenticó sobre el chat
        /// </summary>
        /// <param name="agentInfo">Información del agente </param>
        /// <returns>True si El usuario de la sesión es el mismo que en el chat</returns>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "agent/isassociated")]
        bool IsAsociated(Agent agentInfo);

        /// <summary>
        /// Actualiza los parámetros personalizados del chat
        /// </summary>
        /// <param name="connectionId">Id de la conexión </param>
        /// <param name="customParameters">Parámetros personalizados</param>
        [OperationContract]
        [WebInvoke(Method = "PUT", UriTemplate = "connection/{connectionId}/customparameters")]
        void UpdateParameters(string connectionId, string customParameters);
    }
}

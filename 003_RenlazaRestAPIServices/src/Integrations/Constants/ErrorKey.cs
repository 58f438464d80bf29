namespace Renlaza.Rest.API.Services.Integrations.Constants
{
    /// <summary>
    /// Clase con las llaves para errores
    /// </summary>
    public static class ErrorKey
    {
        /// <summary>
        /// Constante para error si ProjectId es nulo
        /// </summary>
        public const string ProjectIdIsNull = "ProjectIdIsNull";

        /// <summary>
        /// Constante para el error de que no se puede adicionar un proyecto.
        /// </summary>
        public const string FailureAddProject = "FailureAddProject";

        /// <summary>
        /// Constante para error si ConnectionId es nulo
        /// </summary>
        public const string ConnectionIdIsNull = "ConnectionIdIsNull";

        /// <summary>
        /// Constante para error de usuarios
        /// </summary>
        public const string FailureAddUsers = "FailureAddUsers";

        /// <summary>
        /// Constante para error al obtener la conversación
        /// </summary>
        public const string FailureGetChat = "FailureGetChat";

        /// <summary>
        /// Constante para error si SessionId es nulo
        /// </summary>
        public const string SessionIdIsNull = "SessionIdIsNull";

        /// <summary>
        /// Constante para la validación de la asociación
        /// </summary>
        public const string FailureIsAsociated = "FailureIsAsociated";

        /// <summary>
        /// Constante para error si el AgentInfo es nulo
        /// </summary>
        public const string AgentInfoIsNull = "AgentInfoIsNull";

        /// <summary>
        /// Constante para error de la actualización
        /// </summary>
        public const string FailureUpdateParameters = "FailureUpdateParameters";

        /// <summary>
        /// Constante para error si CustomParameters es nulo
        /// </summary>
        public const string CustomParametersIsNull = "CustomParametersIsNull";

        /// <summary>
        /// Constante para error si Person es nulo
        /// </summary>
        public const string PersonInfoIsNull = "PersonInfoIsNull";
    }
}

namespace Renlaza.Rest.API.Services.Integrations.Constants
{
    /// <summary>
    /// Clase que Representa los métodos para la interface IRest.
    /// </summary>
    public static class Method
    {
        /// <summary>
        /// Nombre del método para adicionar un proyecto.
        /// </summary>
        public const string AddProject = "AddProject";

        /// <summary>
        /// Nombre del método para adicionar Usuarios.
        /// </summary>
        public const string AddUsers = "AddUsers";

        /// <summary>
        /// Nombre del método para validar la asociación del agente.
        /// </summary>
        public const string IsAsociated = "IsAsociated";

        /// <summary>
        /// Nombre del método para la actualizacion
        /// </summary>
        public const string UpdateParameters = "UpdateParameters";

        /// <summary>
        /// Nombre del método para la obtener la conversación
        /// </summary>
        public const string GetChat = "GetChat";
    }
}

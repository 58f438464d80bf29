namespace Renlaza.Rest.API.Services.Integrations.Constants 
{
    /// <summary>
    /// Contiene las keys utilizadas para los values de los parameters.
    /// </summary>
    public static class FieldKeys
    {
        /// <summary>
        /// Constante para el project id
        /// </summary>
        public const string ProjectId = "ProjectId";

        /// <summary>
        /// Constante para el sessionID
        /// </summary>
        public const string SessionId = "SessionId";
    }
}

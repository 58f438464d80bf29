namespace Renlaza.Rest.API.Services.Integrations.Constants
{
    /// <summary>
    /// Contiene las keys utilizadas para los values de los parameters.
    /// </summary>
    public static class ValueKeys
    {
        /// <summary>
        /// Llave de excepiones Chat
        /// </summary>
        public const string ExceptionPolicyChat = "ChatPolicy";

        /// <summary>
        /// Constante que representa el código de la aplicación de integraciones para obtener la configuración.
        /// </summary>
        public const int ApplicationCodeAsdk = 13;
    }
}

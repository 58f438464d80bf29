namespace Renlaza.Rest.API.Services.Integrations.Constants
{
    /// <summary>
    /// Clase que representa los servicios.
    /// </summary>
    public static class Service
    {
        /// <summary>
        /// Nombre del servicio REST
        /// </summary>
        public const string ChatREST = "ChatREST";
    }
}

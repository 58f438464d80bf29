namespace Renlaza.Rest.API.Services.ClientServiceLayer.Utils
{
    /// <summary>
    /// Clase utilitaria para la conversion de fecha a long y viceversa
    /// </summary>
    public static class Date
    {
        /// <summary>
        /// Convierte una fecha nullable a un valor long nullable
        /// </summary>
        /// <param name="date">fecha a convertir</param>
        /// <returns>retorna un valor long? </returns>
        public static long? DateToLong(System.DateTime? date)
        {
            // A null date stays null; otherwise the value is expressed as a Unix offset.
            return Renlaza.Common.Extensions.DateTimeExt.ToUnixOffset(date);
        }

        /// <summary>
        /// Convierte un valor long nullable en una fecha nullable
        /// </summary>
        /// <param name="date">parametro a convertir</param>
        /// <returns>retorna un valor datetime?</returns>
        public static System.DateTime? LongToDateTime(long? date)
        {
            // The result is marked as local time, so the offset is read back in the server's time
            // zone.
            return Renlaza.Common.Extensions.DateTimeExt.FromUnixOffset(date, System.DateTimeKind.Local);
        }
    }
}

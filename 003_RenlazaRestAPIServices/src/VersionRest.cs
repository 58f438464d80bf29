using Renlaza.Common.Util;
using Renlaza.Rest.API.Infraestructure;
using System;
using System.Reflection;

namespace Renlaza.Rest.API.Services
{
    /// <summary>
    /// Clase que expone los métodos para obtener la versión del servicio rest
    /// </summary>
    public class VersionRest : AuthenticatedWebServiceBase, IVersionRest
    {
        #region Public methods
        /// <summary>
        /// Retorna el número de versión del servicio Rest
        /// </summary>
        /// <returns>Número de la versión en formato long</returns>
        public long GetVersion()
        {
            // Stays 0 when parsing fails and HandleException returns normally.
            long version = 0;
            try
            {
                string VersionString = Assembly.GetExecutingAssembly().GetName().Version.ToString().Replace(".", "");
                VersionString = VersionString + "0";

                version = VersionString.Parse<long>("versionString");
            }
            catch (Exception ex)
            {
                HandleException(ex, "FailureGetVersion", "VersionREST", "GetVersion");
            }

            return version;
        }
        #endregion
    }
}

using System;
using Renlaza.ASMS.Entities;
using Renlaza.Rest.API.Infraestructure;
using Renlaza.Common.Security;
using Renlaza.Common.Entities;
using System.Security;

namespace Renlaza.Rest.API.Services.Util
{
    /// <summary>
    /// Clase que se encarga de gestionar la cofiguración
    /// de permisos especiales para el servicio REST
    /// </summary>

    public class Permission : AuthenticatedWebServiceBase
    {
        /// <summary>
        /// Método que se encarga de validar los permisos para un metodo REST que requiere
        /// permisos específicos
        /// </summary>
        public static void For(string permissionKey)
        {
            // Match is exact and case-sensitive on the permission name; a principal with a null
            // Name entry makes Equals throw.
            var permission = RenlazaPrincipal.Current.Permissions.Find(x => x.Name.Equals(permissionKey));

            if (permission == null)
            {
                // Missing permission is signalled by exception, not a return value, so callers
                // need no check after the call.
                throw new SecurityException("DoNotHavePermissionForThisAction");
            }
        }


        public static bool SpecialistConsole(string permissionKey)
        {

            // Same lookup as For, but it answers true or false instead of throwing.
            bool specialistConsolePermission = false;

            var permission = RenlazaPrincipal.Current.Permissions.Find(x => x.Name.Equals(permissionKey));

            if (permission != null)
            {
                specialistConsolePermission = true;
            }

            return specialistConsolePermission;
        }
    }

}

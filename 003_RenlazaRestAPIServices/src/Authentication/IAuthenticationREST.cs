namespace Renlaza.Rest.API.Services.Authentication
{
    using System.ServiceModel;
    using System.ServiceModel.Web;
    using Renlaza.Application.Services.Authentication;

    /// <summary>
    /// Contrato con los métodos a procesar por el ws de autenticación.
    /// </summary>
    [ServiceContract]
    public interface IAuthenticationREST
    {
        /// <summary>
        /// Cierra la sesión de un usuario en el Authentication.
        /// </summary>
        /// <returns> La respuesta al cerrar la sesión. </returns>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "logout")]
        CloseSessionCommand.Response CloseSession();

        /// <summary>
        /// Autentica al usuario mediante el nombre del servidor y la contraseña.
        /// </summary>
        /// <param name="request"> La petición con los datos de inicio de sesión. </param>
        /// <returns> La respuesta al loguear. </returns>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "")]
        CreateAuthenticationCommand.Response Create(CreateAuthenticationCommand.Request request);

        /// <summary>
        /// Crea un token de tipo Rest.
        /// </summary>
        /// <param name="userName"> Nombre de usuario para autenticarse. </param>
        /// <param name="providerId"> Identificador del origen de autenticación Aplicación o LDAP. </param>
        /// <returns> Con el token generado para la autenticación. </returns>
        [OperationContract]
        [WebGet(UriTemplate = "token?userName={userName}&providerId={providerId}")]
        CreateTokenCommand.Response CreateToken(string userName, string providerId);

        /// <summary>
        /// Obtiene todos los permisos del rol especial.
        /// </summary>
        /// <returns> Listado de permisos para el rol especial. </returns>
        [OperationContract]
        [WebGet(UriTemplate = "permissions")]
        GetPermissionsCommand.Response GetPermissions();

        /// <summary>
        /// Obtener el listado de servidores usados en la aplicación.
        /// </summary>
        /// <returns> GetAuthenticationServersCommand.Response con los datos solicitados. </returns>
        [OperationContract]
        [WebGet(UriTemplate = "servers")]
        GetAuthenticationServersCommand.Response GetServers();

        /// <summary>
        /// Recuperación de contraseña.
        /// </summary>
        /// <param name="userName"> Nombre de usuario que olvido su contraseña. </param>
        /// <returns> La respuesta al penvio del correo. </returns>
        [OperationContract]
        [WebGet(UriTemplate = "user/{userName}/password/recover")]
        RememberPasswordCommand.Response RecoveryPassword(string userName);
    }
}

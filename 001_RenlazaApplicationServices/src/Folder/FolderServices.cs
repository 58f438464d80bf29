using MediatR;
using Unity;

namespace Renlaza.Application.Services.Folder
{
    /// <summary>
    /// Clase que registra todos los comandos del servicio de aplicación
    /// </summary>
    public static class FolderServices
    {
        /// <summary>
        /// Registra cada uno de los servicios del area
        /// </summary>
        /// <param name="container">Contenedor</param>
        public static void Register(IUnityContainer container)
        {
            // The only handler this area registers is the one for GetServicesCommand requests.
            container.RegisterType<IRequestHandler<GetServicesCommand.Request, GetServicesCommand.Response>, GetServicesCommand.Handler>();
        }
    }
}

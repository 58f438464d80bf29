using MediatR;
using Unity;

namespace Renlaza.Application.Services.Mail
{
    /// <summary>
    /// Clase encargada de registrar los handler del modulo de mails
    /// </summary>
    public static class MailServices
    {

        /// <summary>
        /// Registra los mediatr handlers
        /// </summary>
        /// <param name="container">Contenedor</param>
        public static void Register(IUnityContainer container)
        {
            // Each request and response pair maps to exactly one handler; registering another
            // handler for the same pair replaces this one in Unity.
            container.RegisterType<IRequestHandler<ReplaceTextCommand.Request, ReplaceTextCommand.Response>, ReplaceTextCommand.Handler>();
            container.RegisterType<IRequestHandler<TagListCommand.Request, TagListCommand.Response>, TagListCommand.Handler>();
        }
    }
}

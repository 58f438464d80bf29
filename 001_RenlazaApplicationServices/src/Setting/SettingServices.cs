/*
 * Registers the settings request handlers (list, chat template and value) in the Unity container,
 * so that a MediatR request of each type resolves to its matching Handler. Each registration pairs
 * a Request/Response contract with the Handler nested in the same command class.
 */
using Renlaza.Common;
using Renlaza.Common.Util;
using Unity;

namespace Renlaza.Application.Services.Setting
{
    using Renlaza.ASMS.Business;
    using Renlaza.ASMS.Entities;
    using Renlaza.Application.Services.Entities;
    using Renlaza.Application.Services.Utils;
    using MediatR;

    /// <summary>
    /// Servicios asociados a Settings
    /// </summary>
    public static class SettingServices
    {
        /// <summary>
        /// Registro de todos los servicios
        /// </summary>
        /// <param name="container">contenedor</param>
        public static void Register(IUnityContainer container)
        {
            // Each mapping ties a request type to exactly one handler class; adding a command
            // means adding a line of this form.
            container.RegisterType<IRequestHandler<GetListCommand.Request, GetListCommand.Response>, GetListCommand.Handler>();
            container.RegisterType<IRequestHandler<GetTemplateChatCommand.Request, GetTemplateChatCommand.Response>, GetTemplateChatCommand.Handler>();
            container.RegisterType<IRequestHandler<GetValueCommand.Request, GetValueCommand.Response>, GetValueCommand.Handler>();
        }
    }
}

/*
 * Maps the MediatR handler interface of six authentication commands to each command's Handler
 * class in a Unity container. Register only adds type mappings and creates no handler. Because no
 * lifetime manager is given, Unity builds a new handler on each resolve.
 */
using Unity;

namespace Renlaza.Application.Services.Authentication
{
    public static class AuthenticationServices
    {
        public static void Register(IUnityContainer container)
        {
            container.RegisterType<MediatR.IRequestHandler<CloseSessionCommand.Request, CloseSessionCommand.Response>, CloseSessionCommand.Handler>();
            container.RegisterType<MediatR.IRequestHandler<CreateAuthenticationCommand.Request, CreateAuthenticationCommand.Response>, CreateAuthenticationCommand.Handler>();
            container.RegisterType<MediatR.IRequestHandler<CreateTokenCommand.Request, CreateTokenCommand.Response>, CreateTokenCommand.Handler>();
            container.RegisterType<MediatR.IRequestHandler<GetAuthenticationServersCommand.Request, GetAuthenticationServersCommand.Response>, GetAuthenticationServersCommand.Handler>();
            container.RegisterType<MediatR.IRequestHandler<GetPermissionsCommand.Request, GetPermissionsCommand.Response>, GetPermissionsCommand.Handler>();
            container.RegisterType<MediatR.IRequestHandler<RememberPasswordCommand.Request, RememberPasswordCommand.Response>, RememberPasswordCommand.Handler>();
        }
    }
}

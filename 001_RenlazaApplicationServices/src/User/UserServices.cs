/*
 * Connects the user request types to their MediatR handlers in a Unity container, so that sending
 * one of these Request objects resolves the matching Handler class. Register only records the
 * mappings; the container creates the handler instances later, when requests are resolved.
 */
using MediatR;
using Unity;

namespace Renlaza.Application.Services.User
{   
    /// <summary>
    /// Clase que registra y conecta solicitudes y controladores
    /// </summary>
    public static class UserServices
    {
        /// <summary>
        /// Registra los controladores de usuario en el contenedor
        /// </summary>
        /// <param name="container">Parametro de Entrada</param>
        public static void Register(IUnityContainer container)
        {
            // Each line maps IRequestHandler of a command's Request and Response pair to that
            // command's nested Handler. Unity's generic RegisterType requires the handler to
            // implement that exact interface, so a Request or Response that does not match the
            // handler's own type arguments fails to compile.
            container.RegisterType<IRequestHandler<AddCommand.Request, AddCommand.Response>, AddCommand.Handler>();
            container.RegisterType<IRequestHandler<CanSearchAllCaseCommand.Request, CanSearchAllCaseCommand.Response>, CanSearchAllCaseCommand.Handler>();
            container.RegisterType<IRequestHandler<GetCisByResponsibleCommand.Request, GetCisByResponsibleCommand.Response>, GetCisByResponsibleCommand.Handler>();
            container.RegisterType<IRequestHandler<GetDetailByUserNameCommand.Request, GetDetailByUserNameCommand.Response>, GetDetailByUserNameCommand.Handler>();
            container.RegisterType<IRequestHandler<GetDetailCommand.Request, GetDetailCommand.Response>, GetDetailCommand.Handler>();
            container.RegisterType<IRequestHandler<GetProjectsCommand.Request, GetProjectsCommand.Response>, GetProjectsCommand.Handler>();
            container.RegisterType<IRequestHandler<GetSurveysCommand.Request, GetSurveysCommand.Response>, GetSurveysCommand.Handler>();
            container.RegisterType<IRequestHandler<ListArticlesCommand.Request, ListArticlesCommand.Response>, ListArticlesCommand.Handler>();
            container.RegisterType<IRequestHandler<ListArticlesCommand.Request, ListArticlesCommand.Response>, ListArticlesCommand.Handler>();
            container.RegisterType<IRequestHandler<SearchUsersCommand.Request, SearchUsersCommand.Response>, SearchUsersCommand.Handler>();
            container.RegisterType<IRequestHandler<UpdateCommand.Request, UpdateCommand.Response>, UpdateCommand.Handler>();
            container.RegisterType<IRequestHandler<UpdatePasswordCommand.Request, UpdatePasswordCommand.Response>, UpdatePasswordCommand.Handler>();
        }
    }
}

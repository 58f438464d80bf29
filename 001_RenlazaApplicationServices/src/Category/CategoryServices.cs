/*
 * Maps five category request types to their MediatR handlers in a Unity container, so resolving
 * IRequestHandler for a given Request/Response pair yields the matching Handler. Call Register on
 * the container before any of these handlers is resolved.
 */
using Unity;

namespace Renlaza.Application.Services.Category
{
    public static class CategoryServices
    {
        public static void Register(IUnityContainer container)
        {
            // Each mapping is keyed on its exact Request/Response pair and given no name, so a
            // later unnamed registration of the same pair replaces it.
            container
                .RegisterType<MediatR.IRequestHandler<ListArticlesCommand.Request, ListArticlesCommand.Response>,
                    ListArticlesCommand.Handler>();
            container.RegisterType<MediatR.IRequestHandler<GetObjectCommand.Request, GetObjectCommand.Response>,
                GetObjectCommand.Handler>();
            container.RegisterType<MediatR.IRequestHandler<GetStatesCommand.Request, GetStatesCommand.Response>,
                GetStatesCommand.Handler>();
            container.RegisterType<MediatR.IRequestHandler<GetTemplateCommand.Request, GetTemplateCommand.Response>,
                GetTemplateCommand.Handler>();
            container.RegisterType<MediatR.IRequestHandler<GetEnabledTypesCommand.Request, GetEnabledTypesCommand.Response>,
                GetEnabledTypesCommand.Handler>();
        }
    }
}

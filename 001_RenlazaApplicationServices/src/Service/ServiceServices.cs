/*
 * Registers the service-related request handlers in a given Unity container. Each call maps the
 * IRequestHandler of one request and response pair to the nested Handler of the same command. A
 * mediator resolving that handler type then gets a new instance under Unity's default transient
 * lifetime. If the same pair were registered twice, the later mapping would win, because Unity
 * keeps the last registration for a type.
 */
namespace Renlaza.Application.Services.Service
{
	using Unity;
	using MediatR;

    public static class ServiceServices
    {
        public static void Register(IUnityContainer container)
        {
				container.RegisterType<IRequestHandler<GetCategoriesCommand.Request, GetCategoriesCommand.Response>, GetCategoriesCommand.Handler>();
				container.RegisterType<IRequestHandler<GetDetailCommand.Request, GetDetailCommand.Response>, GetDetailCommand.Handler>();
				container.RegisterType<IRequestHandler<GetGroupsByProfileCommand.Request, GetGroupsByProfileCommand.Response>, GetGroupsByProfileCommand.Handler>();
				container.RegisterType<IRequestHandler<GetGroupsByStateCommand.Request, GetGroupsByStateCommand.Response>, GetGroupsByStateCommand.Handler>();
				container.RegisterType<IRequestHandler<GetImpactCommand.Request, GetImpactCommand.Response>, GetImpactCommand.Handler>();
				container.RegisterType<IRequestHandler<GetOlaCommand.Request, GetOlaCommand.Response>, GetOlaCommand.Handler>();
				container.RegisterType<IRequestHandler<GetOrganizationalAreasCommand.Request, GetOrganizationalAreasCommand.Response>, GetOrganizationalAreasCommand.Handler>();
				container.RegisterType<IRequestHandler<GetProvidersCommand.Request, GetProvidersCommand.Response>, GetProvidersCommand.Handler>();
				container.RegisterType<IRequestHandler<GetSlaRelationCommand.Request, GetSlaRelationCommand.Response>, GetSlaRelationCommand.Handler>();
				container.RegisterType<IRequestHandler<GetSlaCommand.Request, GetSlaCommand.Response>, GetSlaCommand.Handler>();
				container.RegisterType<IRequestHandler<GetUcCommand.Request, GetUcCommand.Response>, GetUcCommand.Handler>();
				container.RegisterType<IRequestHandler<GetUserGroupsCommand.Request, GetUserGroupsCommand.Response>, GetUserGroupsCommand.Handler>();
				// The order of these calls has no effect, since each one registers a distinct
				// handler type.
				container.RegisterType<IRequestHandler<SearchServiceCommand.Request, SearchServiceCommand.Response>, SearchServiceCommand.Handler>();
            }
    }
}

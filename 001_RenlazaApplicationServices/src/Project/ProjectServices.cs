/*
 * Wires the project query commands into a Unity container. Each line maps the closed MediatR
 * IRequestHandler interface for a command's Request and Response pair to that command's nested
 * Handler class. Register must run on the container before any of these requests are resolved
 * through it. Adding a new command here takes one more line of the same form.
 */
using Unity;

namespace Renlaza.Application.Services.Project
{
	public static class ProjectServices
	{
		/// <summary>
		/// RegisterType is called with no lifetime manager, so Unity uses its default transient
		/// lifetime and builds a new Handler on each resolve. The handlers shown here resolve their
		/// business interfaces through Factory.Resolve inside Handle and need no constructor
		/// arguments.
		/// </summary>
		public static void Register(IUnityContainer container)
		{
			container.RegisterType<MediatR.IRequestHandler<GetActiveNewsCommand.Request, GetActiveNewsCommand.Response>, GetActiveNewsCommand.Handler>();
			container.RegisterType<MediatR.IRequestHandler<GetBannersCommand.Request, GetBannersCommand.Response>, GetBannersCommand.Handler>();
			container.RegisterType<MediatR.IRequestHandler<GetChangeFSCCommand.Request, GetChangeFSCCommand.Response>, GetChangeFSCCommand.Handler>();
			container.RegisterType<MediatR.IRequestHandler<GetChangeFSCByUserCommand.Request, GetChangeFSCByUserCommand.Response>, GetChangeFSCByUserCommand.Handler>();
			container.RegisterType<MediatR.IRequestHandler<GetCisCommand.Request, GetCisCommand.Response>, GetCisCommand.Handler>();
			container.RegisterType<MediatR.IRequestHandler<GetClientsCommand.Request, GetClientsCommand.Response>, GetClientsCommand.Handler>();
			container.RegisterType<MediatR.IRequestHandler<GetCompaniesCommand.Request, GetCompaniesCommand.Response>, GetCompaniesCommand.Handler>();
			container.RegisterType<MediatR.IRequestHandler<GetCostCentersCommand.Request, GetCostCentersCommand.Response>, GetCostCentersCommand.Handler>();
			container.RegisterType<MediatR.IRequestHandler<GetDataListCommand.Request, GetDataListCommand.Response>, GetDataListCommand.Handler>();
			container.RegisterType<MediatR.IRequestHandler<GetFoldersCommand.Request, GetFoldersCommand.Response>, GetFoldersCommand.Handler>();
			container.RegisterType<MediatR.IRequestHandler<GetGroupsCommand.Request, GetGroupsCommand.Response>, GetGroupsCommand.Handler>();
			container.RegisterType<MediatR.IRequestHandler<GetProvidersCommand.Request, GetProvidersCommand.Response>, GetProvidersCommand.Handler>();
			container.RegisterType<MediatR.IRequestHandler<GetServicesCommand.Request, GetServicesCommand.Response>, GetServicesCommand.Handler>();
			container.RegisterType<MediatR.IRequestHandler<GetServicesByUserCommand.Request, GetServicesByUserCommand.Response>, GetServicesByUserCommand.Handler>();
			container.RegisterType<MediatR.IRequestHandler<GetSpecialistCommand.Request, GetSpecialistCommand.Response>, GetSpecialistCommand.Handler>();
			container.RegisterType<MediatR.IRequestHandler<GetStatusCommand.Request, GetStatusCommand.Response>, GetStatusCommand.Handler>();
			// Resolving this handler succeeds for any caller. The permission check, and the
			// UnauthorizedAccessException it can throw, happen only inside Handle.
			container.RegisterType<MediatR.IRequestHandler<GetTasksCommand.Request, GetTasksCommand.Response>, GetTasksCommand.Handler>();
			// The handler that builds the folder and service tree for the current user in a
			// project.
			container.RegisterType<MediatR.IRequestHandler<GetUsdkServicesCommand.Request, GetUsdkServicesCommand.Response>, GetUsdkServicesCommand.Handler>();
			container.RegisterType<MediatR.IRequestHandler<GetUsersByGroupCommand.Request, GetUsersByGroupCommand.Response>, GetUsersByGroupCommand.Handler>();
			// The handler that returns a project's views of one item type, leaving out views whose
			// Id is not positive.
			container.RegisterType<MediatR.IRequestHandler<GetViewsCommand.Request, GetViewsCommand.Response>, GetViewsCommand.Handler>();
			container.RegisterType<MediatR.IRequestHandler<ListArticlesCommand.Request, ListArticlesCommand.Response>, ListArticlesCommand.Handler>();
			container.RegisterType<MediatR.IRequestHandler<ListCostModelCommand.Request, ListCostModelCommand.Response>, ListCostModelCommand.Handler>();
			container.RegisterType<MediatR.IRequestHandler<SearchCiCardCommand.Request, SearchCiCardCommand.Response>, SearchCiCardCommand.Handler>();
		}
	}
}

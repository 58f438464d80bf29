/*
 * Registers the group request handlers as a Unity container extension. Initialize runs when the
 * extension is added to a container and maps each request and response pair to its handler, so the
 * mediator can resolve it.
 */
namespace Renlaza.Application.Services.Group
{
	using Unity;
	using Unity.Extension;
	using MediatR;

    public class GroupServices : UnityContainerExtension
    {
        protected override void Initialize()
        {
				Container.RegisterType<IRequestHandler<GetSpecialistsCommand.Request, GetSpecialistsCommand.Response>, GetSpecialistsCommand.Handler>();
				Container.RegisterType<IRequestHandler<GetSpecialistsByProyectCommand.Request, GetSpecialistsByProyectCommand.Response>, GetSpecialistsByProyectCommand.Handler>();
				Container.RegisterType<IRequestHandler<GetSpecialistsReassignmentCommand.Request, GetSpecialistsReassignmentCommand.Response>, GetSpecialistsReassignmentCommand.Handler>();
        }
    }
}

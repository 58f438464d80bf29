/*
 * Registers the note add and get handlers in a given Unity container, so each request type
 * resolves to its own handler.
 */
namespace Renlaza.Application.Services.Note
{
	using Unity;
	using MediatR;

    public static class NoteServices
    {
        public static void Register(IUnityContainer container)
        {
            container.RegisterType<IRequestHandler<AddCommand.Request, AddCommand.Response>, AddCommand.Handler>();
            container.RegisterType<IRequestHandler<GetCommand.Request, GetCommand.Response>, GetCommand.Handler>();
        }
    }
}

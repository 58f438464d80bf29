/*
 * Registers the Event request handlers in a Unity container so that MediatR can resolve each
 * handler from its request and response pair. Register has to run against the container before any
 * of these requests is sent, because a request whose handler interface is not registered cannot be
 * resolved.
 */
namespace Renlaza.Application.Services.Event
{
    using Unity;
    using MediatR;

    /// <summary>
    /// Class Event services.
    /// </summary>
    public static class EventServices
    {
        /// <summary>
        /// Gets the handleds.
        /// </summary>
        /// <param name="container">The container.</param>
        public static void Register(IUnityContainer container)
        {
            // Each line binds one closed IRequestHandler interface to the nested Handler class of
            // the same command. Adding a new Event command therefore needs a matching line here.
            container.RegisterType<IRequestHandler<AddCommand.Request, AddCommand.Response>, AddCommand.Handler>();
            container.RegisterType<IRequestHandler<AddRelationCommand.Request, AddRelationCommand.Response>, AddRelationCommand.Handler>();
            container.RegisterType<IRequestHandler<DeleteCommand.Request, DeleteCommand.Response>, DeleteCommand.Handler>();
            container.RegisterType<IRequestHandler<GetEventsCommand.Request, GetEventsCommand.Response>, GetEventsCommand.Handler>();
            container.RegisterType<IRequestHandler<GetObjectCommad.Request, GetObjectCommad.Response>, GetObjectCommad.Handler>();
            container.RegisterType<IRequestHandler<GetTypesCommand.Request, GetTypesCommand.Response>, GetTypesCommand.Handler>();
            container.RegisterType<IRequestHandler<OpenEventCommand.Request, OpenEventCommand.Response>, OpenEventCommand.Handler>();
            container.RegisterType<IRequestHandler<UpdateCommand.Request, UpdateCommand.Response>, UpdateCommand.Handler>();
        }
    }
}

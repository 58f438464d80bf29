/*
 * Registers with the Unity container the handler for each interface-area request. Each
 * Request/Response pair is bound to its own Handler, so resolving IRequestHandler for that pair
 * yields the matching class. Registration has to run before any of these requests is sent through
 * the mediator.
 */
using MediatR;
using Unity;

namespace Renlaza.Application.Services.Interface
{
    public static class InterfaceServices
    {
        /// <summary>
        /// Registra cada uno de los servicios del area
        /// </summary>
        /// <param name="container">Contenedor</param>
        public static void Register(IUnityContainer container)
        {
            // Each line binds one closed IRequestHandler interface to its concrete Handler; a
            // request type without a line here has no handler mapping in this container.
            container.RegisterType<IRequestHandler<GetInterfacesCommand.Request, GetInterfacesCommand.Response>, GetInterfacesCommand.Handler>();
            container.RegisterType<IRequestHandler<GetInterfacesTaskCommand.Request, GetInterfacesTaskCommand.Response>, GetInterfacesTaskCommand.Handler>();
            container.RegisterType<IRequestHandler<GetInterfacesMajorProblemCommand.Request, GetInterfacesMajorProblemCommand.Response>, GetInterfacesMajorProblemCommand.Handler>();
            container.RegisterType<IRequestHandler<GetFieldsBySearchItemsCommand.Request, GetFieldsBySearchItemsCommand.Response>, GetFieldsBySearchItemsCommand.Handler>();
            container.RegisterType<IRequestHandler<GetFieldsListBySearchItemsCommand.Request, GetFieldsListBySearchItemsCommand.Response>, GetFieldsListBySearchItemsCommand.Handler>();
            container.RegisterType<IRequestHandler<GetOperatorsBySearchItemsCommand.Request, GetOperatorsBySearchItemsCommand.Response>, GetOperatorsBySearchItemsCommand.Handler>();
        }
    }
}

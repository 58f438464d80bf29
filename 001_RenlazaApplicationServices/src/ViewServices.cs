/*
 * Maps the request handler interface for each of six View queries in Unity to that query's nested
 * Handler class. This lets a mediator resolve the handler from the request and response types.
 * Register must run on the container before any of these requests is sent.
 */
using Renlaza.Application.Services.View;
using Unity;

namespace Renlaza.Application.Services
{
    /// <summary>
    /// Registra todos los commands y queries del módulo View
    /// </summary>
    public static class ViewServices
    {
        /// <summary>
        /// Registra todos los commands y queries del módulo View
        /// </summary>
        /// <param name="container">Contenedor de unity</param>
        public static void Register(IUnityContainer container)
        {
            // Each mapping is registered without a lifetime manager, so Unity builds a new Handler
            // on every resolve.
            container.RegisterType<MediatR.IRequestHandler<GetColumnsCommand.Request, GetColumnsCommand.Response>, GetColumnsCommand.Handler>();
            container.RegisterType<MediatR.IRequestHandler<GetItemCounterCommand.Request, GetItemCounterCommand.Response>, GetItemCounterCommand.Handler>();
            container.RegisterType<MediatR.IRequestHandler<GetItemsByBoardCommand.Request, GetItemsByBoardCommand.Response>, GetItemsByBoardCommand.Handler>();
            container.RegisterType<MediatR.IRequestHandler<GetItemsByGroupingCommand.Request, GetItemsByGroupingCommand.Response>, GetItemsByGroupingCommand.Handler>();
            // This mapping connects GetItemsByGroupCounterCommand requests to its Handler. Without
            // it, resolving that request's handler from the container would fail.
            container.RegisterType<MediatR.IRequestHandler<GetItemsByGroupCounterCommand.Request, GetItemsByGroupCounterCommand.Response>, GetItemsByGroupCounterCommand.Handler>();
            container.RegisterType<MediatR.IRequestHandler<GetItemsCountBannerCommand.Request, GetItemsCountBannerCommand.Response>, GetItemsCountBannerCommand.Handler>();
        }
    }
}

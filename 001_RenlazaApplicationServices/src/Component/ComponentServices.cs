using Unity;

namespace Renlaza.Application.Services.Component
{
    /// <summary>
    /// Registra los commands del módulo Component
    /// </summary>
    public static class ComponentServices
    {
        /// <summary>
        /// Maps each component request and response pair to its handler so MediatR can resolve it
        /// through Unity. Like the article and category groups this is a static method, not a
        /// container extension, so it runs only when the caller invokes it with the container.
        /// </summary>
        /// <param name="container">Contenedor de unity</param>
        public static void Register(IUnityContainer container)
        {
            container.RegisterType<MediatR.IRequestHandler<DeleteComponentCommand.Request, DeleteComponentCommand.Response>, DeleteComponentCommand.Handler>();
            container.RegisterType<MediatR.IRequestHandler<UpdateComponentCommand.Request, UpdateComponentCommand.Response>, UpdateComponentCommand.Handler>();
        }
    }
}

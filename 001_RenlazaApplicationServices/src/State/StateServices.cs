using Renlaza.Application.Services.State;
using Unity;

namespace Renlaza.Application.Services.State
{
    /// <summary>
    /// This class is used to register the classes associated with de State feature
    /// </summary>
    public static class StateServices
    {
        /// <summary>
        /// Register the dependencies of State
        /// </summary>
        /// <param name="container">Unity container</param>
        public static void Register(IUnityContainer container)
        {
            // Each command handler is registered under its own closed IRequestHandler type. A
            // command added to the State feature must be added here, or the mediator cannot
            // resolve a handler for it.
            container.RegisterType<MediatR.IRequestHandler<GetInitialReasonsCommand.Request, GetInitialReasonsCommand.Response>, GetInitialReasonsCommand.Handler>();
            // Unity registers these types transient by default, so a new handler instance is built
            // for each resolve.
            container.RegisterType<MediatR.IRequestHandler<GetReasonByStateCommand.Request, GetReasonByStateCommand.Response>, GetReasonByStateCommand.Handler>();
            container.RegisterType<MediatR.IRequestHandler<ValidateActiveTasksCommand.Request, ValidateActiveTasksCommand.Response>, ValidateActiveTasksCommand.Handler>();
        }
    }
}

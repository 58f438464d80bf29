using Renlaza.Application.Services.Priority;
using Unity;

namespace Renlaza.Application.Services.Priority
{
    /// <summary>
    /// This class is used to register the classes associated with de Priority feature
    /// </summary>
    public static class PriorityServices
    {
        /// <summary>
        /// Register the dependencies
        /// </summary>
        /// <param name="container">Unity container</param>
        public static void Register(IUnityContainer container)
        {
            // The handler is registered under the closed MediatR interface, so the mediator can
            // only find it by this exact Request/Response pair.
            container.RegisterType<MediatR.IRequestHandler<GetFromImpactAndUrgencyCommand.Request, GetFromImpactAndUrgencyCommand.Response>, GetFromImpactAndUrgencyCommand.Handler>();
        }
    }
}

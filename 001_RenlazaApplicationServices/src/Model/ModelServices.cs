/*
 * Registers the six model request handlers in the Unity container, so that asking it for
 * IRequestHandler with a given request and response pair returns that command's Handler.
 */
using MediatR;
using Unity;

namespace Renlaza.Application.Services.Model
{

    public static class ModelServices
    {

        /// <summary>
        /// RegisterType is called with no lifetime manager, so Unity creates a new handler instance
        /// on each resolve.
        /// </summary>
        public static void Register(IUnityContainer container)
        {
            container.RegisterType<IRequestHandler<EvaluateRiskCommand.Request, EvaluateRiskCommand.Response>, EvaluateRiskCommand.Handler>();
            container.RegisterType<IRequestHandler<GetModelsByTypeCommand.Request, GetModelsByTypeCommand.Response>, GetModelsByTypeCommand.Handler>();
            container.RegisterType<IRequestHandler<GetProfilesCommand.Request, GetProfilesCommand.Response>, GetProfilesCommand.Handler>();
            container.RegisterType<IRequestHandler<GetRiskCommand.Request, GetRiskCommand.Response>, GetRiskCommand.Handler>();
            container.RegisterType<IRequestHandler<GetStatesByModelCommand.Request, GetStatesByModelCommand.Response>, GetStatesByModelCommand.Handler>();
            container.RegisterType<IRequestHandler<GetUserStatesCommand.Request, GetUserStatesCommand.Response>, GetUserStatesCommand.Handler>();
        }
    }
}

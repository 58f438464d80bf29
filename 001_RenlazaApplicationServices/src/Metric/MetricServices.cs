/*
 * Registers the metric handler in the Unity container for the metric command's request and
 * response pair.
 */
using MediatR;
using Unity;

namespace Renlaza.Application.Services.Metric
{
    public static class MetricServices
    {

        public static void Register(IUnityContainer container)
        {
            container.RegisterType<IRequestHandler<MetricCommand.Request, MetricCommand.Response>, MetricCommand.Handler>();
        }
    }
}

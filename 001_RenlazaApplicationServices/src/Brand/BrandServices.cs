/*
 * A Unity container extension that, once added to a container, registers the GetBrandCommand
 * handler.
 */
using Unity;
using Unity.Extension;

namespace Renlaza.Application.Services.Brand
{
    public class BrandServices : UnityContainerExtension
    {
        protected override void Initialize()
        {
            this.Container.RegisterType<MediatR.IRequestHandler<GetBrandCommand.Request, GetBrandCommand.Response>, GetBrandCommand.Handler>();
        }
    }
}

/*
 * Unity container extension that registers GetCatalogCommand.Handler as the MediatR handler for
 * its Request and Response types.
 */
using Unity;
using Unity.Extension;

namespace Renlaza.Application.Services.Catalog
{
    public class CatalogServices : UnityContainerExtension
    {
        protected override void Initialize()
        {
            this.Container.RegisterType<MediatR.IRequestHandler<GetCatalogCommand.Request, GetCatalogCommand.Response>, GetCatalogCommand.Handler>();
        }
    }
}

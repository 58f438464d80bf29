/*
 * Registers the company add, detail and update handlers against their MediatR request interfaces,
 * packaged as a Unity container extension.
 */
using Unity;
using Unity.Extension;

namespace Renlaza.Application.Services.Company
{
    /// <seealso cref="Microsoft.Practices.Unity.UnityContainerExtension" />
    public class CompanyServices : UnityContainerExtension
    {
        /// <summary>
        /// Initializes this instance.
        /// </summary>
        protected override void Initialize()
        {
            // Initialize runs when this extension is added to a container, so these mappings exist
            // only after that has happened.
            Container.RegisterType<MediatR.IRequestHandler<AddCommand.Request, AddCommand.Response>, AddCommand.Handler>();
            Container.RegisterType<MediatR.IRequestHandler<GetDetailCommand.Request, GetDetailCommand.Response>, GetDetailCommand.Handler>();
            Container.RegisterType<MediatR.IRequestHandler<UpdateCommand.Request, UpdateCommand.Response>, UpdateCommand.Handler>();
        }
    }
}

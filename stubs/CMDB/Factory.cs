// Stand-in for the maker's CMDB factory: registers the CMDB business services in the application container.
namespace Renlaza.CMDB.Factories
{
    using Unity;
    using Unity.Extension;

    /// <summary>
    /// Registers the CMDB business services in the container.
    /// </summary>
    public class CMDBFactory : UnityContainerExtension
    {
        protected override void Initialize()
        {
            Container.RegisterType<Interfaces.ICI, Business.CIBusiness>();
            Container.RegisterType<Interfaces.IComponent, Business.ComponentBusiness>();
            Container.RegisterType<Interfaces.IBaseLine, Business.BaseLineBusiness>();
        }
    }
}

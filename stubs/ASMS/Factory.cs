// Stand-in for the maker's ASMS business factory: resolves the business services from the application container.
namespace Renlaza.ASMS.Business
{
    using Renlaza.Common.Infraestructure;
    using Unity;

    /// <summary>
    /// Gives the business service registered for an interface.
    /// </summary>
    public static class Factory
    {
        public static T Resolve<T>()
        {
            return ApplicationContext.Instance.ApplicationContainer.Resolve<T>();
        }
    }
}

namespace Renlaza.ASMS.Factories
{
    using Renlaza.ASMS.Business;
    using Unity;
    using Unity.Extension;

    /// <summary>
    /// Registers the ASMS business services in the container.
    /// </summary>
    public class ASMSFactory : UnityContainerExtension
    {
        protected override void Initialize()
        {
            Container.RegisterType<Interfaces.ISetting, SettingBusiness>();
            Container.RegisterType<Common.Settings.ISetting, SettingBusiness>();
        }
    }
}

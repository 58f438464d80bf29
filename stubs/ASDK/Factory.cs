// Stand-in for the maker's ASDK factory: registers the ASDK business services in the application container.
namespace Renlaza.ASDK.Factories
{
    using Unity;
    using Unity.Extension;

    /// <summary>
    /// Registers the ASDK business services in the container.
    /// </summary>
    public class ASDKFactory : UnityContainerExtension
    {
        protected override void Initialize()
        {
            Container.RegisterType<Interfaces.IItems, Business.ItemsBusiness>();
            Container.RegisterType<Interfaces.IService, Business.ServiceBusiness>();
            Container.RegisterType<Interfaces.ISla, Business.SlaBusiness>();
            Container.RegisterType<Interfaces.ICategory, Business.CategoryBusiness>();
            Container.RegisterType<Interfaces.IEvents, Business.EventsBusiness>();
            Container.RegisterType<Interfaces.IItemTemplate, Business.ItemTemplateBusiness>();
            Container.RegisterType<Interfaces.IView, Business.ViewBusiness>();
            Container.RegisterType<Interfaces.ICostModels, Business.CostModelsBusiness>();
        }
    }
}

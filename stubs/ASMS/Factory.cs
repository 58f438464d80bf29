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
            Container.RegisterType<Interfaces.IAuthentication, AuthenticationBusiness>();
            Container.RegisterType<Interfaces.IAuthorization, AuthorizationBusiness>();
            Container.RegisterType<Common.Interfaces.IAuthProvider, Common.Business.AuthProviderBusiness>();
            Container.RegisterType<Interfaces.IFields, FieldsBusiness>();
            Container.RegisterType<Interfaces.IStatus, StatusBusiness>();
            Container.RegisterType<Interfaces.IInterfaces, InterfacesBusiness>();
            Container.RegisterType<Interfaces.IFolders, FoldersBusiness>();
            Container.RegisterType<Interfaces.IFiles, FilesBusiness>();
            Container.RegisterType<Interfaces.IApprovals, ApprovalsBusiness>();
            Container.RegisterType<Interfaces.IAlarms, AlarmsBusiness>();
            Container.RegisterType<Interfaces.ITask, TaskBusiness>();
            Container.RegisterType<Interfaces.IRisk, RiskBusiness>();
            Container.RegisterType<Interfaces.IHistory, HistoryBusiness>();
            Container.RegisterType<Interfaces.ITimes, TimesBusiness>();
            Container.RegisterType<Interfaces.ISurvey, SurveyBusiness>();
            Container.RegisterType<Interfaces.IUser, UserBusiness>();
            Container.RegisterType<Interfaces.ICompanies, CompaniesBusiness>();
            Container.RegisterType<Interfaces.IGroup, GroupBusiness>();
            Container.RegisterType<Interfaces.IProjects, ProjectsBusiness>();
            Container.RegisterType<Interfaces.INews, NewsBusiness>();
            Container.RegisterType<Interfaces.IBanner, BannerBusiness>();
            Container.RegisterType<Interfaces.IBrands, BrandsBusiness>();
            Container.RegisterType<Interfaces.ICatalogs, CatalogsBusiness>();
            Container.RegisterType<Interfaces.IContract, ContractBusiness>();
            Container.RegisterType<Interfaces.ICostCenters, CostCentersBusiness>();
            Container.RegisterType<Interfaces.ILicenses, LicensesBusiness>();
            Container.RegisterType<Interfaces.IIntegrations, IntegrationsBusiness>();
            Container.RegisterType<Interfaces.IMatrix, MatrixBusiness>();
            Container.RegisterType<Interfaces.IMetrics, MetricsBusiness>();
            Container.RegisterType<Interfaces.IModel, ModelBusiness>();
            Container.RegisterType<Interfaces.IModelProfiles, ModelProfilesBusiness>();
            Container.RegisterType<Interfaces.IRelationType, RelationTypeBusiness>();
            Container.RegisterType<Interfaces.IMail, MailBusiness>();
        }
    }
}

/*
 * Sets up the ASP.NET application that hosts the REST API. At startup it initializes the plugin
 * controller and adds dependency-injection extensions to the shared application container. It then
 * configures the Enterprise Library logging and exception policies and maps each WCF REST service
 * class to a route under the versioned prefix. On every request it answers CORS preflight OPTIONS
 * requests directly and redirects the bare application root to the default forms-authentication
 * URL. After session state is acquired, a signed-in RenlazaPrincipal that requests the login page
 * triggers the settings session start and is redirected to the default URL. ApplicationFactory is
 * a Unity extension that registers MediatR's mediator, the module factories, the per-area
 * application services and the factory delegates MediatR uses to resolve handlers from that same
 * container.
 */
namespace Renlaza.Rest.API
{
    using Renlaza.ASMS.Factories;
    using Renlaza.ASMS.Web;
    using Renlaza.Common.Configuration;
    using Renlaza.Common.Exceptions;
    using Renlaza.Common.Infraestructure;
    using Renlaza.Common.Security;
    using Renlaza.Common.SSO;
    using Renlaza.Common.Util;
    using Renlaza.Common.Web;
    using Microsoft.Practices.EnterpriseLibrary.Common.Configuration;
    using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
    using Microsoft.Practices.EnterpriseLibrary.Logging;
    using Rest.API.Services;
    using System;
    using System.ServiceModel.Activation;
    using System.Web;
    using System.Web.Security;
    using System.Web.Routing;
    using MediatR;
    using Renlaza.Rest.API.Infraestructure;
    using System.Collections.Generic;
    using Unity;
    using Unity.Extension;
    using Renlaza.Application.Services.AdditionalFields;
    using Renlaza.Application.Services.Alert;
    using Renlaza.Application.Services.Article;
    using Renlaza.Application.Services.Authentication;
    using Renlaza.Application.Services.Brand;
    using Renlaza.Application.Services.Catalog;
    using Renlaza.Application.Services.Category;
    using Renlaza.Application.Services.Ci;
    using Renlaza.Application.Services.Component;
    using Renlaza.Application.Services.Company;
    using Renlaza.Application.Services.Event;
    using Renlaza.Application.Services.File;
    using Renlaza.Application.Services.Folder;
    using Renlaza.Application.Services.Group;
    using Renlaza.Application.Services.Interface;
    using Renlaza.Application.Services.Item;
    using Renlaza.Application.Services.Licenses;
    using Renlaza.Application.Services.Mail;
    using Renlaza.Application.Services.Metric;
    using Renlaza.Application.Services.Model;
    using Renlaza.Application.Services.Note;
    using Renlaza.Application.Services.Priority;
    using Renlaza.Application.Services.Project;
    using Renlaza.Application.Services.Risk;
    using Renlaza.Application.Services.Service;
    using Renlaza.Application.Services.Setting;
    using Renlaza.Application.Services.State;
    using Renlaza.Application.Services.Task;
    using Renlaza.Application.Services.Template;
    using Renlaza.Application.Services.User;
    using Renlaza.Application.Services.View;
    using Renlaza.Application.Services;

    /// <summary>
    /// Clase para la configuración de la aplicación
    /// </summary>
    public class Global : HttpApplication
    {
        /// <summary>
        /// Versión de la api usada en las rutas.
        /// </summary>
        private const string ApiVersion = "api/v9";

        /// <summary>
        /// The application_ begin request.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        protected void Application_BeginRequest(object sender, EventArgs e)
        {
            // Suprime la redireccion con estado 401
            HttpContext.Current.Response.SuppressFormsAuthenticationRedirect = true;

            // Valida si el Request es de tipo OPTIONS
            if (HttpContext.Current.Request.HttpMethod == "OPTIONS")
            {
                // Adiciona los headers necesarios
                HttpContext.Current.Response.AddHeader("Access-Control-Allow-Methods", "GET, POST, PUT, DELETE");
                // The allowed headers include the custom ones clients send (Authorization_ALT,
                // ConsoleId, UserId, RegistrationId) next to the standard ones, so the browser
                // permits them on the real request that follows the preflight.
                HttpContext.Current.Response.AddHeader("Access-Control-Allow-Headers", "Authorization, Authorization_ALT, ConsoleId, UserId, Origin, Content-Type, Accept, X-Requested-With, Pragma, Cache-Control, If-Modified-Since, RegistrationId");
                // Access-Control-Max-Age is in seconds, so 1728000 / 86400 lets browsers cache the
                // preflight answer for 20 days. Response.End on the next line aborts the request
                // thread in classic ASP.NET, so for OPTIONS the root redirect below is never
                // reached.
                HttpContext.Current.Response.AddHeader("Access-Control-Max-Age", "1728000");
                // Finaliza la solicitud (no es necesario mandar un return ya que el response se finaliza)
                HttpContext.Current.Response.End();
            }

            // Redirección url inicial hacia login

            if (Request.AppRelativeCurrentExecutionFilePath == "~/")
            {
                // Only the exact app-relative root "~/" is redirected. Passing false stops
                // Response.Redirect from ending the response with a thread abort.
                Response.Redirect(FormsAuthentication.DefaultUrl, false);
                // Because the response was not ended, CompleteRequest is needed to skip the
                // remaining pipeline events and jump to EndRequest, so no handler runs for the
                // root path.
                CompleteRequest();
            }
        }

        /// <summary>
        /// The application_ post acquire request state.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        protected void Application_PostAcquireRequestState(object sender, EventArgs e)
        {
          // Valida si el usuario actual del sistema es RenlazaPrincipal
            try
            { 
            // All three conditions must hold: the request is authenticated, the user object is
            // specifically a RenlazaPrincipal, and the requested path made absolute equals the
            // configured LoginUrl, ignoring case. For example, with the app at /api and LoginUrl
            // "/api/login.aspx", a request for ~/Login.aspx matches. This event is the first point
            // in the pipeline where session state is available.
            if (Request.IsAuthenticated && HttpContext.Current.User is RenlazaPrincipal &&
                VirtualPathUtility.ToAbsolute(Request.AppRelativeCurrentExecutionFilePath).Equals(FormsAuthentication.LoginUrl, StringComparison.InvariantCultureIgnoreCase))
            {
                // Runs only on this path, that is, each time an already signed-in RenlazaPrincipal
                // reaches the login page, and before the redirect is set.
                SettingController.StartSession();
                // With false, the 302 status and Location header are set without a thread abort,
                // and the request goes on through the pipeline.
                Response.Redirect(FormsAuthentication.DefaultUrl, false);
            }
        }
            catch (Exception ex)
            {
                // Any exception from the check, the session start or the redirect is passed to the
                // shared handler under the Middleware policy instead of leaving this pipeline
                // event.
                ExceptionHandler.HandleException(ex, PolicyType.Middleware, true);
            }
        }

        /// <summary>
        /// The application_ start.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        protected void Application_Start(object sender, EventArgs e)
        {
            // Inicializa la configuración de aplicación del plugin
            Controller.StartApplication();

            // Configura la aplicación con nuevos servicios
            ApplicationContext.Instance.ApplicationContainer.AddNewExtension<ApplicationFactory>();
            
            // Config For login integrated
            OpenIdClient.IssuerConfiguration = new IssuerConfiguration
            {
                Issuer = "asms.example",
                IssuerKey = "ASMS",
                Header = "X-Authorization"
            };

            // Configuracion de LogWriterFactory
            using (IConfigurationSource configSource = ConfigurationSourceFactory.Create())
            {
                // The log writer and the exception manager are both built from the single
                // configuration source made by ConfigurationSourceFactory. That source is disposed
                // when the using block ends, after both have been created.
                LogWriterFactory logFactory = new LogWriterFactory(configSource);
                // From here on, the static Logger facade writes every log entry through this
                // writer.
                Logger.SetLogWriter(logFactory.Create(), true);
                ExceptionPolicyFactory exceptionFactory = new ExceptionPolicyFactory(configSource);
                // Likewise, the static ExceptionPolicy facade handles exceptions through this
                // manager from now on.
                ExceptionPolicy.SetExceptionManager(exceptionFactory.CreateManager(), true);
            }

            // Configuración de las fabricas de los servicios
            ApplicationContext.Instance.ApplicationContainer.AddExtension(new ASMSFactory());
            // These module factories are added to the shared application container as instances
            // built here, after the ApplicationFactory extension added above has run its
            // registrations.
            ApplicationContext.Instance.ApplicationContainer.AddExtension(new Renlaza.CMDB.Factories.CMDBFactory());
            ApplicationContext.Instance.ApplicationContainer.AddExtension(new Renlaza.ASDK.Factories.ASDKFactory());
            ApplicationContext.Instance.ApplicationContainer.AddExtension(new Renlaza.ASS.Factories.ASSFactory());
            

    
            // Configuración de las rutas básicas para el acceso a la aplicación
            RouteTable.Routes.Add(new ServiceRoute(ApiVersion + "/additionalsfields", new WebServiceHostFactory(), typeof(AdditionalFieldsREST)));
            // Each ServiceRoute maps "api/v9/<segment>" to one WCF service class.
            // WebServiceHostFactory builds a WebServiceHost, which applies the web HTTP (REST)
            // endpoint behavior, so no per-service endpoint configuration is needed. For example,
            // requests under api/v9/alert/... are served by AlertREST.
            RouteTable.Routes.Add(new ServiceRoute(ApiVersion + "/alert", new WebServiceHostFactory(), typeof(AlertREST)));
            // Fully qualified as Services.Authentication.AuthenticationREST, unlike the
            // neighbouring routes that use the imported type names.
            RouteTable.Routes.Add(new ServiceRoute(ApiVersion + "/authentication", new WebServiceHostFactory(), typeof(Services.Authentication.AuthenticationREST)));
            RouteTable.Routes.Add(new ServiceRoute(ApiVersion + "/article", new WebServiceHostFactory(), typeof(ArticleRest)));
            RouteTable.Routes.Add(new ServiceRoute(ApiVersion + "/brand", new WebServiceHostFactory(), typeof(BrandRest)));
            RouteTable.Routes.Add(new ServiceRoute(ApiVersion + "/catalog", new WebServiceHostFactory(), typeof(CatalogREST)));
            RouteTable.Routes.Add(new ServiceRoute(ApiVersion + "/category", new WebServiceHostFactory(), typeof(CategoryREST)));
            RouteTable.Routes.Add(new ServiceRoute(ApiVersion + "/ci", new WebServiceHostFactory(), typeof(CiRest)));
            RouteTable.Routes.Add(new ServiceRoute(ApiVersion + "/company", new WebServiceHostFactory(), typeof(CompanyREST)));
            RouteTable.Routes.Add(new ServiceRoute(ApiVersion + "/component", new WebServiceHostFactory(), typeof(ComponentREST)));
            RouteTable.Routes.Add(new ServiceRoute(ApiVersion + "/event", new WebServiceHostFactory(), typeof(EventREST)));
            RouteTable.Routes.Add(new ServiceRoute(ApiVersion + "/file", new WebServiceHostFactory(), typeof(FileREST)));
            RouteTable.Routes.Add(new ServiceRoute(ApiVersion + "/group", new WebServiceHostFactory(), typeof(GroupREST)));
            RouteTable.Routes.Add(new ServiceRoute(ApiVersion + "/item", new WebServiceHostFactory(), typeof(ItemREST)));
            RouteTable.Routes.Add(new ServiceRoute(ApiVersion + "/mail", new WebServiceHostFactory(), typeof(MailRest)));
            RouteTable.Routes.Add(new ServiceRoute(ApiVersion + "/model", new WebServiceHostFactory(), typeof(ModelREST)));
            RouteTable.Routes.Add(new ServiceRoute(ApiVersion + "/priority", new WebServiceHostFactory(), typeof(PriorityREST)));
            RouteTable.Routes.Add(new ServiceRoute(ApiVersion + "/project", new WebServiceHostFactory(), typeof(ProjectREST)));
            RouteTable.Routes.Add(new ServiceRoute(ApiVersion + "/risk", new WebServiceHostFactory(), typeof(RiskREST)));
            RouteTable.Routes.Add(new ServiceRoute(ApiVersion + "/service", new WebServiceHostFactory(), typeof(ServiceREST)));
            // ASP.NET routing tries routes in the order they were added and uses the first match.
            // The segments here are distinct, so no route captures another's requests.
            RouteTable.Routes.Add(new ServiceRoute(ApiVersion + "/setting", new WebServiceHostFactory(), typeof(SettingREST)));
            RouteTable.Routes.Add(new ServiceRoute(ApiVersion + "/state", new WebServiceHostFactory(), typeof(StateREST)));
            RouteTable.Routes.Add(new ServiceRoute(ApiVersion + "/task", new WebServiceHostFactory(), typeof(TaskRest)));
            RouteTable.Routes.Add(new ServiceRoute(ApiVersion + "/template", new WebServiceHostFactory(), typeof(TemplateREST)));
            RouteTable.Routes.Add(new ServiceRoute(ApiVersion + "/user", new WebServiceHostFactory(), typeof(UserREST)));
            RouteTable.Routes.Add(new ServiceRoute(ApiVersion + "/view", new WebServiceHostFactory(), typeof(ViewREST)));
            // Integrations

            RouteTable.Routes.Add(new ServiceRoute(ApiVersion + "/chat", new WebServiceHostFactory(), typeof(Services.Integrations.ChatRest)));
            // The integration routes share the version prefix but point to classes in
            // Services.Integrations. "/chat" and "/chatextend" are separate segments, so a
            // chatextend request never lands on ChatRest.
            RouteTable.Routes.Add(new ServiceRoute(ApiVersion + "/chatextend", new WebServiceHostFactory(), typeof(Services.Integrations.ChatExtend)));
            RouteTable.Routes.Add(new ServiceRoute(ApiVersion + "/survey", new WebServiceHostFactory(), typeof(Services.Integrations.SurveyREST)));


            // Configuración de rutas de los servicios adicionales para la consola
            RouteTable.Routes.Add(new ServiceRoute("service/" + ApiVersion + "/additionalsfields", new WebServiceHostFactory(), typeof(Services.ClientServiceLayer.AdditionalsFields)));
            // A second set under "service/api/v9/..." is served by the ClientServiceLayer classes.
            // It reuses resource names from the set above, but the distinct prefix sends
            // service/api/v9/article to ClientServiceLayer.Article rather than ArticleRest.
            // "folder" is exposed only in this set.
            RouteTable.Routes.Add(new ServiceRoute("service/" + ApiVersion + "/article", new WebServiceHostFactory(), typeof(Services.ClientServiceLayer.Article)));
            RouteTable.Routes.Add(new ServiceRoute("service/" + ApiVersion + "/authentication", new WebServiceHostFactory(), typeof(Services.ClientServiceLayer.Authentication)));
            RouteTable.Routes.Add(new ServiceRoute("service/" + ApiVersion + "/catalog", new WebServiceHostFactory(), typeof(Services.ClientServiceLayer.Catalog)));
            RouteTable.Routes.Add(new ServiceRoute("service/" + ApiVersion + "/category", new WebServiceHostFactory(), typeof(Services.ClientServiceLayer.Category)));
            RouteTable.Routes.Add(new ServiceRoute("service/" + ApiVersion + "/ci", new WebServiceHostFactory(), typeof(Services.ClientServiceLayer.Ci)));
            RouteTable.Routes.Add(new ServiceRoute("service/" + ApiVersion + "/file", new WebServiceHostFactory(), typeof(Services.ClientServiceLayer.File)));
            RouteTable.Routes.Add(new ServiceRoute("service/" + ApiVersion + "/folder", new WebServiceHostFactory(), typeof(Services.ClientServiceLayer.Folder)));
            RouteTable.Routes.Add(new ServiceRoute("service/" + ApiVersion + "/item", new WebServiceHostFactory(), typeof(Services.ClientServiceLayer.Item)));
            RouteTable.Routes.Add(new ServiceRoute("service/" + ApiVersion + "/model", new WebServiceHostFactory(), typeof(Services.ClientServiceLayer.Model)));
            RouteTable.Routes.Add(new ServiceRoute("service/" + ApiVersion + "/project", new WebServiceHostFactory(), typeof(Services.ClientServiceLayer.Project)));
            RouteTable.Routes.Add(new ServiceRoute("service/" + ApiVersion + "/service", new WebServiceHostFactory(), typeof(Services.ClientServiceLayer.Service)));
            RouteTable.Routes.Add(new ServiceRoute("service/" + ApiVersion + "/setting", new WebServiceHostFactory(), typeof(Services.ClientServiceLayer.Setting)));
            RouteTable.Routes.Add(new ServiceRoute("service/" + ApiVersion + "/state", new WebServiceHostFactory(), typeof(Services.ClientServiceLayer.State)));
            RouteTable.Routes.Add(new ServiceRoute("service/" + ApiVersion + "/user", new WebServiceHostFactory(), typeof(Services.ClientServiceLayer.User)));
           
            // Configuración de rutas de las especificaciones de la versión
            RouteTable.Routes.Add(new ServiceRoute("api/version", new WebServiceHostFactory(), typeof(VersionRest)));
        }

        /// <summary>
        /// The session_ start.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        protected void Session_Start(object sender, EventArgs e)
        {
            string sid = Session.SessionID;
        }
    }

    /// <summary>
    /// Define la clase <see cref="ApplicationFactory" />.
    /// </summary>
    public class ApplicationFactory : UnityContainerExtension
    {
        #region Methods

        /// <summary>
        /// Metodo para registrar en el contenedor
        /// </summary>
        protected override void Initialize()
        {
            // This is a plain type mapping, so Unity builds a new Mediator for each resolve of
            // IMediator. Its constructor dependencies are resolved at that time, which lets the
            // delegate instances registered at the end of this method satisfy them.
            Container.RegisterType<IMediator, Mediator>();
            // AddNewExtension has the container create each extension type and then run its
            // Initialize against this same container.
            Container.AddNewExtension<ASDK.Factories.ASDKFactory>();
            Container.AddNewExtension<ASMS.Factories.ASMSFactory>();
            Container.AddNewExtension<ASS.Factories.ASSFactory>();
            Container.AddNewExtension<CMDB.Factories.CMDBFactory>();

            // These service groups are Unity extensions themselves, while the groups from
            // ArticleServices onward expose a static Register method that takes the container.
            // Both forms add their registrations to the same container.
            Container.AddNewExtension<AdditionalFieldsServices>();
            Container.AddNewExtension<AlertServices>();
            Container.AddNewExtension<BrandServices>();
            Container.AddNewExtension<CatalogServices>();
            Container.AddNewExtension<CiServices>();
            Container.AddNewExtension<CompanyServices>();
            Container.AddNewExtension<GroupServices>();

            // These Register calls run in the listed order. If two groups register the same type
            // without a name, the later registration replaces the earlier one in Unity.
            ArticleServices.Register(Container);
            AuthenticationServices.Register(Container);
            CategoryServices.Register(Container);
            ComponentServices.Register(Container);
            EventServices.Register(Container);
            FileServices.Register(Container);
            FolderServices.Register(Container);
            InterfaceServices.Register(Container);
            ItemServices.Register(Container);
            LicenseServices.Register(Container);
            MailServices.Register(Container);
            MetricServices.Register(Container);
            ModelServices.Register(Container);
            NoteServices.Register(Container);
            PriorityServices.Register(Container);
            ProjectServices.Register(Container);
            RiskServices.Register(Container);
            ServiceServices.Register(Container);
            SettingServices.Register(Container);
            StateServices.Register(Container);
            TaskServices.Register(Container);
            TemplateServices.Register(Container);
            UserServices.Register(Container);
            ViewServices.Register(Container);
         

            // SingleInstanceFactory is the delegate MediatR calls to obtain a single handler for a
            // request type. Resolving it from this container means any handler registered above
            // can be found.
            Container.RegisterInstance<SingleInstanceFactory>(t => Container.Resolve(t));
            // MultiInstanceFactory supplies every instance of a type, such as notification
            // handlers. The cast turns ResolveAll's result into the IEnumerable<object> that the
            // delegate signature requires.
            Container.RegisterInstance<MultiInstanceFactory>(t => (IEnumerable<object>)Container.ResolveAll(t));
        }
        #endregion
    }

}

// Stand-in for the maker's application container: one Unity container for the whole application.
namespace Renlaza.Common.Infraestructure
{
    using Unity;

    /// <summary>
    /// The running application and its container.
    /// </summary>
    public class ApplicationInstance
    {
        public IUnityContainer ApplicationContainer { get; } = new UnityContainer();

        /// <summary>
        /// The service registered in the application container for <typeparamref name="T"/>.
        /// </summary>
        public T Resolve<T>()
        {
            return ApplicationContainer.Resolve<T>();
        }
    }

    /// <summary>
    /// Gives the running application, once <see cref="Web.Controller.StartApplication"/> has made it.
    /// </summary>
    public static class ApplicationContext
    {
        public static ApplicationInstance Instance { get; internal set; }
    }
}

namespace Renlaza.Common.Web
{
    using Renlaza.Common.Infraestructure;

    /// <summary>
    /// Stand-in for the platform's web start.
    /// </summary>
    public static partial class Controller
    {
        private static readonly object Sync = new object();

        /// <summary>
        /// Makes the application instance and its container, once per AppDomain.
        /// </summary>
        public static void StartApplication()
        {
            lock (Sync)
            {
                if (ApplicationContext.Instance == null)
                {
                    ApplicationContext.Instance = new ApplicationInstance();
                }
            }
        }
    }
}

/*
 * Checks the site's startup wiring: that the application's container has a handler for each
 * request type, and that the running site answers version, error, redirect and CORS requests as
 * expected. The handler check builds its own container in-process, while the others use the shared
 * SiteHost.
 */
namespace Renlaza.Tests.Rest
{
    using System.Linq;
    using System.Net;
    using System.Net.Http;
    using MediatR;
    using Renlaza.Common.Infraestructure;
    using Renlaza.Common.Web;
    using Renlaza.Rest.API;
    using Unity;
    using Xunit;

    [Collection("site")]
    public class StartTests
    {
        private readonly SiteHost site;

        public StartTests(SiteHost site)
        {
            this.site = site;
        }

        [Fact]
        public void EveryRequestOfTheLibraryHasAHandler()
        {
            Controller.StartApplication();
            // ApplicationFactory is added to a child container, so its registrations stay off the
            // application container itself.
            var container = ApplicationContext.Instance.ApplicationContainer.CreateChildContainer().AddNewExtension<ApplicationFactory>();
            // Each concrete class of the ViewServices assembly that implements IRequest or
            // IRequest<T> is mapped to its handler type; for example Q : IRequest<int> needs
            // IRequestHandler<Q, int>. Names of requests lacking a registered handler are
            // collected, so a failure lists them.
            var missing = typeof(Renlaza.Application.Services.ViewServices).Assembly.GetTypes()
                .Where(t => t.IsClass && !t.IsAbstract && !t.IsGenericTypeDefinition)
                .SelectMany(t => t.GetInterfaces().Where(i => i == typeof(IRequest) || i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IRequest<>))
                    .Select(i => i == typeof(IRequest) ? typeof(IRequestHandler<>).MakeGenericType(t) : typeof(IRequestHandler<,>).MakeGenericType(t, i.GetGenericArguments()[0])))
                .Where(h => !container.IsRegistered(h))
                .Select(h => h.GetGenericArguments()[0].FullName)
                .ToList();

            Assert.Empty(missing);
        }

        [Fact]
        public void VersionAnswersTheAssemblyVersion()
        {
            var response = site.Get("api/version");

            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            Assert.Equal("90000", SiteHost.Body(response));
        }

        [Fact]
        public void BadInputAnswersTheMappedStatusWithTheWebError()
        {
            // A non-numeric id answers 400 with the web error object, its properties compared in
            // this exact order.
            var response = site.Get("api/v9/alert/abc");
            var body = SiteHost.Body(response);

            Assert.Equal(HttpStatusCode.BadRequest, response.StatusCode);
            Assert.Equal("{\"exceptionMessage\":\"InvalidId\",\"message\":\"FailureGetObject\",\"operation\":\"GetObject\",\"serviceName\":\"AlertREST\"}", body);
        }

        [Fact]
        public void RootRedirectsAndOptionsAnswersCors()
        {
            // The client follows no redirects, so the 302 and its Location stay visible; the
            // OPTIONS request carries no token and still gets the allowed methods.
            var root = site.Get(string.Empty);
            var options = site.Send(new HttpRequestMessage(HttpMethod.Options, "api/v9/alert/1"));

            Assert.Equal(HttpStatusCode.Found, root.StatusCode);
            Assert.Equal("/console/index.aspx", root.Headers.Location.ToString());
            Assert.Equal("GET, POST, PUT, DELETE", options.Headers.GetValues("Access-Control-Allow-Methods").Single());
        }
    }
}

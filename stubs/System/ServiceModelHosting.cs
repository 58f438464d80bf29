// Stand-in for the WCF-in-ASP.NET pieces that Mono's WCF lacks: System.ServiceModel.ServiceConfiguration
// and System.ServiceModel.Activation.ServiceRoute. A route hands each request to Mono's own WCF
// handler (SvcHttpHandler) with a host factory that builds a WebServiceHost, lets the service type
// configure it through its static Configure(ServiceConfiguration) as .NET 4.5 does, and answers a
// WebFaultException<T> with its status code and its detail as JSON. The service's external authorization
// policies are evaluated for each request, as WCF does. Operations run as in ASP.NET compatibility
// mode: HttpContext.Current is the request's, the body reaches the operation whatever the method (an
// empty one as null), a query variable left out is null, and a Task result is awaited.
namespace System.ServiceModel
{
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.ServiceModel.Channels;
    using System.ServiceModel.Description;

    /// <summary>
    /// What a service type's static Configure method sees of its host.
    /// </summary>
    public class ServiceConfiguration
    {
        private readonly ServiceHost host;

        public ServiceConfiguration(ServiceHost host)
        {
            this.host = host;
        }

        public ServiceDescription Description => host.Description;

        public ReadOnlyCollection<Uri> BaseAddresses => host.BaseAddresses;

        /// <summary>
        /// Adds an endpoint with the binding for each contract of the service and each base address of
        /// the binding's scheme; gives the endpoints added.
        /// </summary>
        public Collection<ServiceEndpoint> EnableProtocol(Binding binding)
        {
            var added = new Collection<ServiceEndpoint>();
            var contracts = host.Description.ServiceType.GetInterfaces().Where(i => i.IsDefined(typeof(ServiceContractAttribute), false));
            foreach (var address in host.BaseAddresses.Where(a => a.Scheme == binding.Scheme))
            {
                foreach (var contract in contracts)
                {
                    added.Add(host.AddServiceEndpoint(contract, binding, address));
                }
            }

            return added;
        }
    }
}

namespace System.ServiceModel.Activation
{
    using System.Linq;
    using System.Net;
    using System.Reflection;
    using System.ServiceModel.Channels;
    using System.ServiceModel.Description;
    using System.ServiceModel.Dispatcher;
    using System.ServiceModel.Web;
    using System.Web;
    using System.Web.Routing;

    /// <summary>
    /// Serves a WCF service type under a route prefix.
    /// </summary>
    public class ServiceRoute : Route
    {
        private static readonly Type HandlerType = typeof(ServiceHost).Assembly.GetType("System.ServiceModel.Channels.SvcHttpHandler");

        static ServiceRoute()
        {
            // Making Mono's handler factory once switches its WCF into ASP.NET mode, so that a host
            // takes its requests from ASP.NET instead of opening its own listener.
            Activator.CreateInstance(typeof(ServiceHost).Assembly.GetType("System.ServiceModel.Channels.SvcHttpHandlerFactory"), true);
        }

        public ServiceRoute(string routePrefix, ServiceHostFactoryBase serviceHostFactory, Type serviceType)
            : base(routePrefix + "/{*pathInfo}", new RouteHandler(routePrefix, serviceType))
        {
        }

        private class RouteHandler : IRouteHandler
        {
            private readonly IHttpHandler handler;

            private readonly string routePrefix;

            public RouteHandler(string routePrefix, Type serviceType)
            {
                this.routePrefix = routePrefix;
                handler = new CompatibilityHandler((IHttpHandler)Activator.CreateInstance(HandlerType, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null,
                    new object[] { serviceType, typeof(RouteServiceHostFactory), "/" + routePrefix }, null));
            }

            public IHttpHandler GetHttpHandler(System.Web.Routing.RequestContext requestContext)
            {
                // The service's base address ends with a slash: a request for the prefix itself is
                // given that slash, so that the operation with the empty template answers it.
                var context = requestContext.HttpContext;
                if (context.Request.Path.EndsWith("/" + routePrefix, StringComparison.OrdinalIgnoreCase))
                {
                    context.RewritePath(context.Request.Path + "/", null, context.Request.QueryString.ToString());
                }

                return handler;
            }
        }
    }

    /// <summary>
    /// Hands a request to Mono's WCF handler in a form its reply channel takes. That channel throws
    /// (on a pool thread, which ends the host) on a request without a content type or with an empty
    /// JSON body, so such a body goes in as raw bytes. It drops a method other than GET, POST, PUT,
    /// DELETE and OPTIONS, so such a method goes in as a POST and the operation selector is given it
    /// back (<see cref="AspNetCompatibilityBehavior"/>).
    /// </summary>
    internal class CompatibilityHandler : IHttpHandler
    {
        internal const string MethodKey = "System.ServiceModel.Activation.HttpMethod";

        internal static readonly FieldInfo MethodField = typeof(HttpRequest).GetField("http_method", BindingFlags.Instance | BindingFlags.NonPublic);

        private static readonly string[] ChannelMethods = { "GET", "POST", "PUT", "DELETE", "OPTIONS" };

        private readonly IHttpHandler handler;

        public CompatibilityHandler(IHttpHandler handler)
        {
            this.handler = handler;
        }

        public bool IsReusable => true;

        public void ProcessRequest(HttpContext context)
        {
            var request = context.Request;
            if (string.IsNullOrEmpty(request.ContentType) || request.ContentLength == 0)
            {
                request.ContentType = "application/octet-stream";
            }

            if (Array.IndexOf(ChannelMethods, request.HttpMethod) < 0)
            {
                context.Items[MethodKey] = request.HttpMethod;
                MethodField.SetValue(request, "POST");
            }

            handler.ProcessRequest(context);
        }
    }

    /// <summary>
    /// Builds the WebServiceHost of a routed service and lets the service type configure it.
    /// </summary>
    public class RouteServiceHostFactory : ServiceHostFactory
    {
        /// <summary>
        /// Orders the operations so that Mono's operation selector, which takes the first template
        /// that matches, prefers literal path segments to variables as WCF's template table does.
        /// </summary>
        private static void SortBySpecificity(OperationDescriptionCollection operations)
        {
            var sorted = operations.Select((o, i) => new { Operation = o, Index = i, Template = TemplateOf(o) })
                .OrderByDescending(x => x.Template.Split('?')[0].Split('/').Count(s => s.Length > 0 && !s.StartsWith("{")))
                .ThenBy(x => x.Template.Split('?')[0].Split('/').Count(s => s.StartsWith("{")))
                .ThenBy(x => x.Index)
                .Select(x => x.Operation)
                .ToList();
            operations.Clear();
            foreach (var operation in sorted)
            {
                operations.Add(operation);
            }
        }

        private static string TemplateOf(OperationDescription operation)
        {
            var get = operation.Behaviors.Find<WebGetAttribute>();
            var invoke = operation.Behaviors.Find<WebInvokeAttribute>();
            return get?.UriTemplate ?? invoke?.UriTemplate ?? operation.Name;
        }

        public override ServiceHostBase CreateServiceHost(string constructorString, Uri[] baseAddresses)
        {
            var type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(constructorString, false)).FirstOrDefault(t => t != null)
                ?? Type.GetType(constructorString, true);
            return CreateServiceHost(type, baseAddresses);
        }

        protected override ServiceHost CreateServiceHost(Type serviceType, Uri[] baseAddresses)
        {
            var host = new WebServiceHost(serviceType, baseAddresses);
            var configure = serviceType.GetMethod("Configure", BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy, null, new[] { typeof(ServiceConfiguration) }, null);
            configure?.Invoke(null, new object[] { new ServiceConfiguration(host) });
            host.Description.Behaviors.Add(new WebFaultBehavior());
            foreach (var endpoint in host.Description.Endpoints)
            {
                SortBySpecificity(endpoint.Contract.Operations);
                endpoint.Behaviors.Add(new AspNetCompatibilityBehavior());
            }

            var authorization = host.Description.Behaviors.Find<ServiceAuthorizationBehavior>();
            if (authorization?.PrincipalPermissionMode == PrincipalPermissionMode.Custom && authorization.ExternalAuthorizationPolicies != null)
            {
                host.Description.Behaviors.Add(new AuthorizationPoliciesBehavior(authorization.ExternalAuthorizationPolicies));
            }
            return host;
        }
    }

    /// <summary>
    /// Runs each operation as ASP.NET compatibility mode does, over Mono's web behavior (added after
    /// it): the operation sees the request's HttpContext.Current; the operation selector sees the
    /// request's own method; the body, whatever the method, is read from the request, and an empty one
    /// is null; a query variable of the URI template left out is null (Mono's formatter would read it
    /// from the body); a Task result is awaited, and a stream answered with the content type the
    /// operation gave the response.
    /// </summary>
    internal class AspNetCompatibilityBehavior : IEndpointBehavior, ICallContextInitializer
    {
        /// <summary>
        /// The ASP.NET context of the request an operation context serves (Mono's request context
        /// keeps it in its context info).
        /// </summary>
        internal static HttpContext HttpContextOf(OperationContext operationContext)
        {
            var requestContext = operationContext?.RequestContext;
            var info = requestContext?.GetType().GetField("context", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(requestContext);
            return info?.GetType().GetProperty("Source")?.GetValue(info, null) as HttpContext;
        }

        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
        }

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {
            var runtime = endpointDispatcher.DispatchRuntime;
            runtime.OperationSelector = new MethodSelector(runtime.OperationSelector);
            foreach (var operation in runtime.Operations)
            {
                var description = endpoint.Contract.Operations.Find(operation.Name);
                // First of the initializers: the service's authorization policies read the request's context.
                operation.CallContextInitializers.Insert(0, this);
                operation.Formatter = new Formatter(operation.Formatter, description, endpoint);
                if (typeof(System.Threading.Tasks.Task).IsAssignableFrom(description.SyncMethod?.ReturnType))
                {
                    operation.Invoker = new TaskInvoker(operation.Invoker);
                }
            }
        }

        public void Validate(ServiceEndpoint endpoint)
        {
        }

        public object BeforeInvoke(InstanceContext instanceContext, IClientChannel channel, Message message)
        {
            var previous = HttpContext.Current;
            HttpContext.Current = HttpContextOf(OperationContext.Current);
            return previous;
        }

        public void AfterInvoke(object correlationState)
        {
            HttpContext.Current = (HttpContext)correlationState;
        }

        /// <summary>
        /// Gives the selector (and the operation) the method a request came with.
        /// </summary>
        private class MethodSelector : IDispatchOperationSelector
        {
            private readonly IDispatchOperationSelector selector;

            public MethodSelector(IDispatchOperationSelector selector)
            {
                this.selector = selector;
            }

            public string SelectOperation(ref Message message)
            {
                var context = HttpContextOf(OperationContext.Current);
                var method = context?.Items[CompatibilityHandler.MethodKey] as string;
                object property;
                if (method != null && message.Properties.TryGetValue(HttpRequestMessageProperty.Name, out property))
                {
                    ((HttpRequestMessageProperty)property).Method = method;
                    CompatibilityHandler.MethodField.SetValue(context.Request, method);
                }

                return selector.SelectOperation(ref message);
            }
        }

        /// <summary>
        /// Reads an operation's parameters as WCF does in ASP.NET; answers with Mono's formatter.
        /// </summary>
        private class Formatter : IDispatchMessageFormatter
        {
            private static readonly QueryStringConverter Converter = new QueryStringConverter();

            private readonly IDispatchMessageFormatter formatter;

            private readonly OperationDescription operation;

            private readonly ServiceEndpoint endpoint;

            private readonly UriTemplate template;

            public Formatter(IDispatchMessageFormatter formatter, OperationDescription operation, ServiceEndpoint endpoint)
            {
                this.formatter = formatter;
                this.operation = operation;
                this.endpoint = endpoint;
                var uriTemplate = operation.Behaviors.Find<WebGetAttribute>()?.UriTemplate ?? operation.Behaviors.Find<WebInvokeAttribute>()?.UriTemplate;
                template = uriTemplate == null ? null : new UriTemplate(uriTemplate);
            }

            public void DeserializeRequest(Message message, object[] parameters)
            {
                var context = HttpContextOf(OperationContext.Current);
                var match = message.Headers.To == null || template == null ? null : template.Match(endpoint.Address.Uri, message.Headers.To);
                if (context == null || match == null)
                {
                    formatter.DeserializeRequest(message, parameters);
                    return;
                }

                WebOperationContext.Current.IncomingRequest.UriTemplateMatch = match;
                var variables = template.PathSegmentVariableNames.Concat(template.QueryValueVariableNames).ToList();
                var parts = operation.Messages[0].Body.Parts;
                for (var i = 0; i < parameters.Length; i++)
                {
                    var part = parts[i];
                    if (variables.Contains(part.Name, StringComparer.OrdinalIgnoreCase))
                    {
                        var value = match.BoundVariables[part.Name];
                        parameters[i] = value != null ? Converter.ConvertStringToValue(value, part.Type)
                            : part.Type.IsValueType ? Activator.CreateInstance(part.Type) : null;
                    }
                    else
                    {
                        var body = context.Request.InputStream;
                        body.Position = 0;
                        parameters[i] = part.Type == typeof(System.IO.Stream) ? body
                            : body.Length == 0 ? null : new System.Runtime.Serialization.Json.DataContractJsonSerializer(part.Type).ReadObject(body);
                    }
                }
            }

            public Message SerializeReply(MessageVersion messageVersion, object[] parameters, object result)
            {
                var context = HttpContextOf(OperationContext.Current);
                if (result is System.IO.Stream && context != null)
                {
                    WebOperationContext.Current.OutgoingResponse.ContentType = context.Response.ContentType;
                }

                return formatter.SerializeReply(messageVersion, parameters, result);
            }
        }

        /// <summary>
        /// Awaits the Task an operation gives, and gives its result (or its fault, as the invoker
        /// gives a synchronous one).
        /// </summary>
        private class TaskInvoker : IOperationInvoker
        {
            private readonly IOperationInvoker invoker;

            public TaskInvoker(IOperationInvoker invoker)
            {
                this.invoker = invoker;
            }

            public bool IsSynchronous => invoker.IsSynchronous;

            public object[] AllocateInputs() => invoker.AllocateInputs();

            public object Invoke(object instance, object[] inputs, out object[] outputs)
            {
                var task = (System.Threading.Tasks.Task)invoker.Invoke(instance, inputs, out outputs);
                try
                {
                    task.GetAwaiter().GetResult();
                }
                catch (Exception error)
                {
                    throw new TargetInvocationException(error);
                }

                return task.GetType().GetProperty("Result")?.GetValue(task, null);
            }

            public IAsyncResult InvokeBegin(object instance, object[] inputs, AsyncCallback callback, object state) => invoker.InvokeBegin(instance, inputs, callback, state);

            public object InvokeEnd(object instance, out object[] outputs, IAsyncResult result) => invoker.InvokeEnd(instance, out outputs, result);
        }
    }

    /// <summary>
    /// Evaluates the service's external authorization policies for each request and makes the
    /// principal they give the request's (an anonymous one when they give none), as WCF does in
    /// PrincipalPermissionMode.Custom.
    /// </summary>
    internal class AuthorizationPoliciesBehavior : IServiceBehavior, ICallContextInitializer
    {
        private readonly System.Collections.ObjectModel.ReadOnlyCollection<System.IdentityModel.Policy.IAuthorizationPolicy> policies;

        public AuthorizationPoliciesBehavior(System.Collections.ObjectModel.ReadOnlyCollection<System.IdentityModel.Policy.IAuthorizationPolicy> policies)
        {
            this.policies = policies;
        }

        public void AddBindingParameters(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase, System.Collections.ObjectModel.Collection<ServiceEndpoint> endpoints, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyDispatchBehavior(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
            foreach (ChannelDispatcher dispatcher in serviceHostBase.ChannelDispatchers)
            {
                foreach (var endpoint in dispatcher.Endpoints)
                {
                    foreach (var operation in endpoint.DispatchRuntime.Operations)
                    {
                        operation.CallContextInitializers.Add(this);
                    }
                }
            }
        }

        public void Validate(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
        }

        /// <summary>
        /// On the thread that runs the operation, as WCF sets it there.
        /// </summary>
        public object BeforeInvoke(InstanceContext instanceContext, IClientChannel channel, Message message)
        {
            var previous = System.Threading.Thread.CurrentPrincipal;
            var context = new Context();
            foreach (var policy in policies)
            {
                object state = null;
                policy.Evaluate(context, ref state);
            }

            object principal;
            context.Properties.TryGetValue("Principal", out principal);
            System.Threading.Thread.CurrentPrincipal = principal as System.Security.Principal.IPrincipal
                ?? new System.Security.Principal.GenericPrincipal(new System.Security.Principal.GenericIdentity(string.Empty), new string[0]);
            return previous;
        }

        public void AfterInvoke(object correlationState)
        {
            System.Threading.Thread.CurrentPrincipal = (System.Security.Principal.IPrincipal)correlationState;
        }

        private class Context : System.IdentityModel.Policy.EvaluationContext
        {
            private readonly System.Collections.Generic.List<System.IdentityModel.Claims.ClaimSet> claimSets = new System.Collections.Generic.List<System.IdentityModel.Claims.ClaimSet>();

            public override System.Collections.ObjectModel.ReadOnlyCollection<System.IdentityModel.Claims.ClaimSet> ClaimSets => claimSets.AsReadOnly();

            public override int Generation => claimSets.Count;

            public override System.Collections.Generic.IDictionary<string, object> Properties { get; } = new System.Collections.Generic.Dictionary<string, object>();

            public override void AddClaimSet(System.IdentityModel.Policy.IAuthorizationPolicy policy, System.IdentityModel.Claims.ClaimSet claimSet) => claimSets.Add(claimSet);

            public override void RecordExpirationTime(DateTime expirationTime)
            {
            }
        }
    }

    /// <summary>
    /// Answers a WebFaultException&lt;T&gt; with its status code and its detail in JSON.
    /// </summary>
    internal class WebFaultBehavior : IServiceBehavior, IErrorHandler
    {
        public void AddBindingParameters(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase, System.Collections.ObjectModel.Collection<ServiceEndpoint> endpoints, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyDispatchBehavior(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
            foreach (ChannelDispatcher dispatcher in serviceHostBase.ChannelDispatchers)
            {
                dispatcher.ErrorHandlers.Add(this);
            }
        }

        public void Validate(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
        }

        public bool HandleError(Exception error) => true;

        public void ProvideFault(Exception error, MessageVersion version, ref Message fault)
        {
            var status = error is System.Security.SecurityException ? HttpStatusCode.Forbidden : HttpStatusCode.InternalServerError;
            object detail = error.Message;
            var type = error.GetType();
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(WebFaultException<>))
            {
                status = (HttpStatusCode)type.GetProperty("StatusCode").GetValue(error, null);
                detail = type.GetProperty("Detail").GetValue(error, null);
            }

            var serializer = new System.Runtime.Serialization.Json.DataContractJsonSerializer(detail?.GetType() ?? typeof(string));
            fault = Message.CreateMessage(version, null, detail, serializer);
            fault.Properties.Add(WebBodyFormatMessageProperty.Name, new WebBodyFormatMessageProperty(WebContentFormat.Json));
            var response = new HttpResponseMessageProperty { StatusCode = status };
            response.Headers[HttpResponseHeader.ContentType] = "application/json; charset=utf-8";
            fault.Properties.Add(HttpResponseMessageProperty.Name, response);
        }
    }
}

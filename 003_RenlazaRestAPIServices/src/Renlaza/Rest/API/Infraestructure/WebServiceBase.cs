using System;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.ServiceModel.Description;
using System.ServiceModel.Web;
using System.Diagnostics;
using System.Security;
using Renlaza.Common.Infraestructure;
using Renlaza.ASMS.Exceptions;
using MediatR;

namespace Renlaza.Rest.API.Infraestructure
{
	/// <summary>
	/// Represents the WCF Service base class
	/// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
	[ServiceBehavior(InstanceContextMode = InstanceContextMode.PerSession,
		ConcurrencyMode = ConcurrencyMode.Multiple)]
	public class WebServiceBase
	{
        /// <summary>
        /// Custom event log
        /// </summary>
        public static EventLog eventLog { get; set; }


		/// <summary>
		/// Gets the service/application mediator instance
		/// </summary>
		private IMediator Mediator
		{
			// The mediator is resolved from the application container on every access, not cached
			// in the instance.
			get { return ((ApplicationInstance)ApplicationContext.Instance).Resolve<IMediator>(); }
		}

		#region Public methods

		/// <summary>
		/// Configures the service bindings and behaviors
		/// </summary>
		/// <param name="config">The service configuration object</param>
		public static void Configure(ServiceConfiguration config)
		{
			// Enable HTTP protocol
			var httpEndpoints = config.EnableProtocol(RestConfiguration.Instance.HttpBinding);
			// Every endpoint created for the binding gets the JSON behavior; without it the
			// operations would not use the web message format.
			foreach (var httpEndpoint in httpEndpoints)
				httpEndpoint.Behaviors.Add(RestConfiguration.Instance.RestBehavior);

			// Enable HTTPS protocol
			var httpsEndpoints = config.EnableProtocol(RestConfiguration.Instance.HttpsBinding);
			foreach (var httpsEndpoint in httpsEndpoints)
				httpsEndpoint.Behaviors.Add(RestConfiguration.Instance.RestBehavior);

			// Configure service behaviors
			GetBehavior<ServiceDebugBehavior>(config);
		}

		/// <summary>
		/// Gets a service behavior, creating an instance of it if it doesn't exists.
		/// </summary>
		/// <typeparam name="T">The server behavior type</typeparam>
		/// <param name="config">The service configuration object</param>
		/// <returns>A new behavior instance</returns>
		protected static T GetBehavior<T>(ServiceConfiguration config)
			where T : IServiceBehavior, new()
		{
			var behavior = config.Description.Behaviors.Find<T>();
			if (behavior == null)
			{
				// The behavior is added only when absent, so repeated calls reuse one instance and
				// never add duplicates.
				behavior = new T();
				config.Description.Behaviors.Add(behavior);
			}
			return behavior;
		}

		#endregion

		#region Mediator methods

		/// <summary>
		/// Sends a void request to the inproc service
		/// </summary>
		/// <param name="request">The request object</param>
		public void Send(IRequest request)
		{
            // Blocking on the task makes the call synchronous; the synchronous handler's exception
            // reaches the caller as it was thrown.
            Mediator.Send(request).Wait();
		}

		/// <summary>
		/// Sends a non-void request to the inproc service
		/// </summary>
		/// <param name="request">The request object</param>
		/// <returns>The operation response</returns>
		public T Send<T>(IRequest<T> request)
		{
			// Result blocks, like Wait; the handler's exception reaches the caller as it was thrown.
			return Mediator.Send<T>(request).Result;
		}

		#endregion
		
		internal static void HandleException(Exception exception, string message = null, string serviceName = null, string operationName = null)
		{
            // A new EventLog is created and stored in the shared static on every call, so
            // concurrent calls overwrite each other's instance.
            eventLog = new EventLog();
            eventLog.Log = "ASDK";
            eventLog.Source = "ASDK - RestAPI";
            eventLog.WriteEntry(String.Concat("Service Name: ",serviceName,", Operation Name: ",operationName,", Message: ", message, ", Exception Message: ",exception.Message), EventLogEntryType.Error);
            
			// Checks run in order: ArgumentException gives 400, SecurityException 403,
			// ConcurrencyException 400 with "ItemBlocked" in place of its message, and anything
			// else 500. This method always throws.
			if (exception is ArgumentException)
				throw new WebFaultException<WebError>(new WebError { Message = message, ExceptionMessage = exception.Message, ServiceName = serviceName, OperationName = operationName}, HttpStatusCode.BadRequest);
			if (exception is SecurityException)
				throw new WebFaultException<WebError>(new WebError { Message = message, ExceptionMessage = exception.Message, ServiceName = serviceName, OperationName = operationName}, HttpStatusCode.Forbidden);
			if (exception is ConcurrencyException)
                throw new WebFaultException<WebError>(new WebError { Message = message, ExceptionMessage = "ItemBlocked", ServiceName = serviceName, OperationName = operationName}, HttpStatusCode.BadRequest);

			throw new WebFaultException<WebError>(new WebError { Message = message, ExceptionMessage = exception.Message, ServiceName = serviceName, OperationName = operationName}, HttpStatusCode.InternalServerError);
		}

		/// <summary>
		/// Used for expected failures: it always throws with the given status and "ControlledError"
		/// as the exception message.
		/// </summary>
		internal static void HandleException(HttpStatusCode statuscode, string message = null, string serviceName = null, string operationName = null)
		{
			throw new WebFaultException<WebError>(new WebError { ExceptionMessage = "ControlledError", Message = message, ServiceName = serviceName, OperationName = operationName}, statuscode);
		}
	}
}

/*
 * Holds one lazily created, process-wide set of web settings: streamed JSON bindings for plain
 * HTTP and transport-secured HTTPS, a JSON-output behavior, and the authorization policy list.
 * Each binding and behavior getter builds a new object on every read, while the policy collection
 * is set in the constructor and shared.
 */
using System.Collections.ObjectModel;
using System.IdentityModel.Policy;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Web;

namespace Renlaza.Rest.API.Infraestructure
{
	/// <summary>
	/// Configuracion de los enlaces, comportamientos y politicas de los servicios REST
	/// </summary>
	internal class RestConfiguration
	{
		private static readonly object sync = new object();
		private static volatile RestConfiguration instance;

		public static RestConfiguration Instance
		{
			get
			{
				// Double-checked locking: the volatile field lets this unlocked check see a
				// finished instance, and the check inside the lock stops two threads from both
				// constructing one.
				if (instance == null)
				{
					lock (sync)
					{
						if (instance == null)
							instance = new RestConfiguration();
					}
				}

				return instance;
			}
		}

		private RestConfiguration()
		{
			Policies = new ReadOnlyCollection<IAuthorizationPolicy>(new IAuthorizationPolicy[] { new Common.Web.AuthorizationPolicy() });
		}

		public Binding HttpBinding
		{
			get
			{
				return new WebHttpBinding
				{
					TransferMode = TransferMode.Streamed,		
                    MaxReceivedMessageSize = int.MaxValue,
                    ReaderQuotas = {MaxStringContentLength=int.MaxValue}
				};
			}
		}

		public Binding HttpsBinding
		{
			get
			{
				return new WebHttpBinding
				{
					TransferMode = TransferMode.Streamed,
                    MaxReceivedMessageSize = int.MaxValue,
                    Security = new WebHttpSecurity{ Mode = WebHttpSecurityMode.Transport },
                    ReaderQuotas = { MaxStringContentLength = int.MaxValue }
				};
			}
		}

		public IEndpointBehavior RestBehavior
		{
			get
			{
				return new WebHttpBehavior
				{
					DefaultOutgoingResponseFormat = WebMessageFormat.Json
				};
			}
		}

		public ReadOnlyCollection<IAuthorizationPolicy> Policies { get; set; }
	}
}

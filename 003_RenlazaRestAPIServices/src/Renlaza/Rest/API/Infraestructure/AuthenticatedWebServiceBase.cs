/*
 * Extends the base HTTP/HTTPS endpoint setup so that caller identity comes from the policy
 * collection shared through RestConfiguration.
 */
using System.ServiceModel;
using System.ServiceModel.Description;
using Renlaza.Common.Web;

namespace Renlaza.Rest.API.Infraestructure
{
	/// <summary>
	/// Represents the WebServices base class identified for authenticate users
	/// </summary>
	public class AuthenticatedWebServiceBase : WebServiceBase
	{
		#region Public methods

		public new static void Configure(ServiceConfiguration config)
		{
			// Runs first so endpoints exist; GetBehavior then reuses or adds the authorization
			// behavior before it is changed.
			WebServiceBase.Configure(config);
			
			var authorization = GetBehavior<ServiceAuthorizationBehavior>(config);
			authorization.PrincipalPermissionMode = PrincipalPermissionMode.Custom;
			authorization.ExternalAuthorizationPolicies = RestConfiguration.Instance.Policies;
		}

		#endregion
	}
}

using Renlaza.ASMS.Interfaces;
using Renlaza.Common.Entities;
using MediatR;
using System.Linq;
using System.Runtime.Serialization;
using Factory = Renlaza.ASMS.Business.Factory;

namespace Renlaza.Application.Services.Authentication
{
	/// <summary>
	/// Groups the request, handler, response and item types for listing directory servers. The
	/// request carries no data, so every call returns the full server list.
	/// </summary>
	public class GetAuthenticationServersCommand
	{
		/// <summary>
		/// Handler for the <see cref="GetAuthenticationServersCommand"/>. Support class to obtain the directory servers
		/// information.
		/// Implements the <see cref="IRequestHandler{GetAuthenticationServersCommand.Request, GetAuthenticationServersCommand.Response}" />
		/// </summary>
		/// <seealso cref="IRequestHandler{GetAuthenticationServersCommand.Request, GetAuthenticationServersCommand.Response}" />
		public class Handler : IRequestHandler<Request, Response>
		{
			/// <summary>
			/// Handler principal, execute the command for obtain the directory servers
			/// information.
			/// </summary>
			/// <param name="message">GetAuthenticationServersCommand.Request command execute.</param>
			/// <returns>
			/// GetAuthenticationServersCommand.Response Class with directory servers information.
			/// </returns>
			public Response Handle(Request message)
			{
				Response commandResponse = new Response();

				// ListServers is called once and its result reused for both the items and the
				// count, so the two stay consistent within one response.
				var ldaps = Factory.Resolve<IAuthentication>().ListServers();

				commandResponse.Data = ldaps.Select(x => new LdapResponse()
				{
					Id = x.Id,
					Name = x.Name
				}).ToList();
				// Count is taken from the source list, which here always equals the number of
				// mapped items since Select keeps one item per server.
				commandResponse.Count = ldaps.Count;

				return commandResponse;
			}
		}

		/// <summary>
		/// Request for the <see cref="GetAuthenticationServersCommand"/>. 
		/// Implements the <see cref="IRequest{GetAuthenticationServersCommand.Response}" />
		/// </summary>
		/// <seealso cref="IRequest{GetAuthenticationServersCommand.Response}" />
		[DataContract]
		public class Request : IRequest<Response>
		{

		}

		/// <summary>
		/// Response for the <see cref="GetAuthenticationServersCommand"/>. 
		/// Implements the <see cref="ListDataInfo{Response.LdapResponse}" />
		/// </summary>
		/// <seealso cref="ListDataInfo{Response.LdapResponse}" />
		[DataContract]
		public class Response : ListDataInfo<LdapResponse>
		{ }

		/// <summary>
		/// Ldap response class.
		/// </summary>
		[DataContract]
		public class LdapResponse
		{
			/// <summary>
			/// Gets or sets the id.
			/// </summary>
			[DataMember(Name = "id")]
			public int Id
			{
				get;
				set;
			}

			/// <summary>
			/// Gets or sets the name.
			/// </summary>
			[DataMember(Name = "name")]
			public string Name
			{
				get;
				set;
			}
		}
	}
}

/*
 * Registers the additional-field request handlers in a Unity container as an extension: Unity runs
 * Initialize when the extension is added, and each mapping ties one request/response pair to the
 * handler that MediatR resolves for it.
 */
using Unity;
using Unity.Extension;

namespace Renlaza.Application.Services.AdditionalFields
{
	/// <summary>
	/// Additional fields services.
	/// </summary>
	public class AdditionalFieldsServices : UnityContainerExtension
	{
		/// <summary>
		/// Initialize this instance.
		/// </summary>
		protected override void Initialize()
		{
			// Each RegisterType returns the container so the calls chain; no lifetime manager is
			// given, so Unity builds a new handler per resolve.
			Container
				.RegisterType<MediatR.IRequestHandler<GetAdditionalsFieldsCommand.Request, GetAdditionalsFieldsCommand.Response>, GetAdditionalsFieldsCommand.Handler>()
				.RegisterType<MediatR.IRequestHandler<GetAdditionalsFieldsByUserCommand.Request, GetAdditionalsFieldsByUserCommand.Response>, GetAdditionalsFieldsByUserCommand.Handler>()
				.RegisterType<MediatR.IRequestHandler<GetCiAdditionalsFieldsCommand.Request, GetCiAdditionalsFieldsCommand.Response>, GetCiAdditionalsFieldsCommand.Handler>()
				.RegisterType<MediatR.IRequestHandler<GetHierarchyCommand.Request, GetHierarchyCommand.Response>, GetHierarchyCommand.Handler>()
				.RegisterType<MediatR.IRequestHandler<GetLookupFieldsValuesCommand.Request, GetLookupFieldsValuesCommand.Response>, GetLookupFieldsValuesCommand.Handler>();
		}
	}
}

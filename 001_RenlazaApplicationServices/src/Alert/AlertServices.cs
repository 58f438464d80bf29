/*
 * Registers the alert request handlers in a Unity container; Unity runs Initialize when this
 * extension is added, after which MediatR can resolve a handler for each of the seven
 * request/response pairs.
 */
using Unity;
using Unity.Extension;

namespace Renlaza.Application.Services.Alert
{
	/// <summary>
	/// Alert services.
	/// </summary>
	public class AlertServices : UnityContainerExtension
	{
		/// <summary>
		/// Initialize this instance.
		/// </summary>
		protected override void Initialize()
		{
			// Unqualified names such as DeleteCommand, GetObjectCommand and UpdateCommand resolve
			// in the Alert namespace first, so these are the alert commands, not the same-named
			// article ones.
			this.Container
				.RegisterType<MediatR.IRequestHandler<DeleteCommand.Request, DeleteCommand.Response>, DeleteCommand.Handler>()
				.RegisterType<MediatR.IRequestHandler<GetAlertsCommand.Request, GetAlertsCommand.Response>, GetAlertsCommand.Handler>()
				.RegisterType<MediatR.IRequestHandler<GetAlertSeverityCommand.Request, GetAlertSeverityCommand.Response>, GetAlertSeverityCommand.Handler>()
				.RegisterType<MediatR.IRequestHandler<GetAlertStatusCommand.Request, GetAlertStatusCommand.Response>, GetAlertStatusCommand.Handler>()
				.RegisterType<MediatR.IRequestHandler<GetAlertTypesCommand.Request ,GetAlertTypesCommand.Response>, GetAlertTypesCommand.Handler>()
				.RegisterType<MediatR.IRequestHandler<GetObjectCommand.Request, GetObjectCommand.Response>, GetObjectCommand.Handler>()
				.RegisterType<MediatR.IRequestHandler<UpdateCommand.Request, UpdateCommand.Response>, UpdateCommand.Handler>();
		}
	}
}

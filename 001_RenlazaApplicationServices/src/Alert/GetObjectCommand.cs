using Renlaza.ASMS.Interfaces;
using Renlaza.Common.Util;
using MediatR;
using System.Runtime.Serialization;
using Factory = Renlaza.ASMS.Business.Factory;

namespace Renlaza.Application.Services.Alert
{
	/// <summary>
	/// Get object command.
	/// </summary>
	public static class GetObjectCommand
	{
		/// <summary>
		/// Handler for the <see cref="GetObjectCommand"/>. Support class to obtain the alert information.
		/// Implements the <see cref="IRequestHandler{GetObjectCommand.Request, GetObjectCommand.Response}" />
		/// </summary>
		/// <seealso cref="IRequestHandler{GetObjectCommand.Request, GetObjectCommand.Response}" />
		public class Handler : IRequestHandler<Request, Response>
		{
			/// <summary>
			/// Handler principal. Execute the command to obtain an alert by its identifier.
			/// </summary>
			/// <param name="message">GetObjectCommand.Request command execute.</param>
			/// <returns>
			/// GetObjectCommand.Response Class with alerts information.
			/// </returns>
			public Response Handle(Request message)
			{
				// Stays null only when no alert is found, and that case throws below, so a return
				// value is never null.
				Response commandResponse = null;

				var business = Factory.Resolve<IAlarms>();
				Common.Entities.AlertInfo objectInfo = null;

				objectInfo = business.GetObject(message.Id);

				if (objectInfo != null)
				{
					commandResponse = ConstructAlert(objectInfo);
				}
				else
				{
					// A missing alert is reported as an ArgumentException carrying the key
					// "InvalidAlertId", unlike the article lookup, which returns an empty
					// response.
					throw new System.ArgumentException("InvalidAlertId");
				}

				return commandResponse;
			}
		}

		/// <summary>
		/// Constructs the alert.
		/// </summary>
		/// <returns>The alert.</returns>
		/// <param name="item">Item.</param>
		internal static Response ConstructAlert(Common.Entities.AlertInfo item)
		{
			// The source Status maps to State. The creation date is sent as a long through
			// DateToLong.
			return new Response
			{
				CategoryId = item.CategoryId,
				CreationDate = Utils.Date.DateToLong(item.CreationDate),
				Description = item.Description,
				Detail = item.Detail,
				Id = item.Id,
				ItemId = item.ItemId,
				ProjectId = item.ProjectId,
				Severity = item.Severity,
				State = item.Status,
				Title = item.Title
			};
		}

		/// <summary>
		/// Response for the <see cref="GetObjectCommand"/>. 
		/// Implements the <see cref="Entities.AlertInfo" />
		/// </summary>
		/// <seealso cref="Entities.AlertInfo" />
		public class Response : Entities.AlertInfo
		{ }

		/// <summary>
		/// Request for the <see cref="GetObjectCommand"/>. 
		/// Implements the <see cref="IRequest{GetObjectCommand.Response}" />
		/// </summary>
		/// <seealso cref="IRequest{GetObjectCommand.Response}" />
		[DataContract]
		public class Request : IRequest<Response>
		{
			/// <summary>
			/// Gets or sets the identifier.
			/// </summary>
			[DataMember(Name = "id")]
			public int Id
			{
				get;
				set;
			}
		}
	}
}

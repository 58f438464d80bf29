using Renlaza.Application.Services.Folder;
using Renlaza.Common.Util;
using Renlaza.Rest.API.Infraestructure;
using Renlaza.Rest.API.Services.ClientServiceLayer.Interfaces;
using System;

namespace Renlaza.Rest.API.Services.ClientServiceLayer
{
	/// <summary>
	/// The Client Service layer for Folder.
	/// </summary>
	public class Folder : AuthenticatedWebServiceBase, IFolder
	{
		#region GET

		/// <summary>
		/// Gets the services by a folder identifier.
		/// </summary>
		/// <param name="id">Folder identifier.</param>
		/// <returns>It returns a list of services.</returns>
		public GetServicesCommand.Response GetServices(string id)
		{
			// Stays null if the id is empty or invalid, or the command fails, unless
			// HandleException throws.
			GetServicesCommand.Response response = null;

			try
			{
				Validator.NotEmpty(id, "id");

				var request = new GetServicesCommand.Request();
				// Any integer that parses is sent, including zero and negatives.
				request.Id = Validator.Parse<int>(id, "id");

				response = Send(request);
			}
			catch (Exception ex)
			{
				WebServiceBase.HandleException(ex, "FailureGetServices", "USDKFolderREST", "GetObject");
			}

			return response;
		}

		#endregion GET
	}
}

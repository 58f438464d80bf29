/*
 * Handles file uploads and deletions for the customer console over a WCF web endpoint. AddFile
 * parses a multipart request stream, reads its form fields (description, item id and type, upload
 * type, additional field id, concept) and hands them, together with the parse task itself, to the
 * application's AddFile service. DeleteFile and DeleteTemporary turn path strings and body fields
 * into typed commands and dispatch them through Send from the authenticated base. Errors inside
 * their try blocks go to WebServiceBase.HandleException with a per-operation failure code, while
 * AddFile's missing-field checks throw 400 WebFaultExceptions directly.
 */
using Renlaza.Application.Services.File;
using static Renlaza.Application.Services.Utils.Generic;
using Renlaza.ASMS.Entities;
using Renlaza.Common.Util;
using Renlaza.Rest.API.Infraestructure;
using Renlaza.Rest.API.Services.ClientServiceLayer.Interfaces;
using System;
using System.Collections.Generic;
using System.Net;
using System.ServiceModel.Web;
using System.Threading.Tasks;
using static Renlaza.Application.Services.Utils.File;

namespace Renlaza.Rest.API.Services.ClientServiceLayer
{
	/// <summary>
	/// The Client Service layer for File Handler.
	/// </summary>
	public class File : AuthenticatedWebServiceBase, IFile
    {
		#region POST

		/// <summary>
		/// Method to add new file
		/// </summary>
		/// <returns>A file object</returns>
		public List<FileResult> AddFile(System.IO.Stream data)
		{
			int fileItemId = 0, additionalFieldId = 0;
			string description = string.Empty;
			bool enableURL = true;

			// The current operation context supplies the Content-Type header that ParseFileStream
			// needs to split the multipart body, so it is checked before parsing starts.
			Validator.NotNull(WebOperationContext.Current, "request");

			Task<RequestFileData> parseFile;

			try
			{
				parseFile = Renlaza.Application.Services.Utils.File.ParseFileStream(data, WebOperationContext.Current.IncomingRequest.ContentType);
				// Wait blocks until parsing finishes; any failure, whatever its cause, becomes a
				// 400 with the code FailureReadingRequestData and the original details are
				// dropped.
				parseFile.Wait();
			}
			catch (Exception)
			{
				throw new WebFaultException<string>("FailureReadingRequestData", HttpStatusCode.BadRequest);
			}

			if (!parseFile.Result.Form.ContainsKey("Description"))
			{
				description = string.Empty;
			}
			else
			{
				description = parseFile.Result.Form["Description"].ToString();
			}

			if (!parseFile.Result.Form.ContainsKey("FileItemId"))
			{
				throw new WebFaultException<string>("InvalidItemId", HttpStatusCode.BadRequest);
			}

			// The literal "-1" is kept as is; any other value must parse as an int.
			if (parseFile.Result.Form["FileItemId"].ToString().Equals("-1"))
			{
				fileItemId = -1;
			}
			else
			{
				fileItemId = Validator.Parse<int>(parseFile.Result.Form["FileItemId"].ToString(), "ItemId");
			}

			if (!parseFile.Result.Form.ContainsKey("FileItemType"))
			{
				throw new WebFaultException<string>("InvalidItemType", HttpStatusCode.BadRequest);
			}

			RenlazaType type = Validator.ParseEnum<RenlazaType>(parseFile.Result.Form["FileItemType"].ToString(), "ItemType");

			// Only these four item types are accepted. This ArgumentException is raised outside
			// any try block, so it does not pass through HandleException.
			if (type != RenlazaType.ServiceDesk && type != RenlazaType.ServiceCaseFlow && type != RenlazaType.ServiceManagement && type != RenlazaType.ConfigurationItem)
			{
				throw new ArgumentException("InvalidItemType");
			}

			if (!parseFile.Result.Form.ContainsKey("UploadType"))
			{
				throw new WebFaultException<string>("InvalidUploadType", HttpStatusCode.BadRequest);
			}

			UploadType uploadType = Validator.ParseEnum<UploadType>(parseFile.Result.Form["UploadType"].ToString(), "UploadType");

			// AdditionalFieldId is required and parsed only for AdditionalField uploads; for other
			// upload types it stays 0.
			if (uploadType == UploadType.AdditionalField)
			{
				if (!parseFile.Result.Form.ContainsKey("AdditionalFieldId"))
				{
					throw new WebFaultException<string>("InvalidAdditionalFieldId", HttpStatusCode.BadRequest);
				}
				additionalFieldId = Validator.Parse<int>(parseFile.Result.Form["AdditionalFieldId"].ToString(), "AdditionalFieldId");
			}

			if (!parseFile.Result.Form.ContainsKey("Concept"))
			{
				throw new WebFaultException<string>("InvalidConcept", HttpStatusCode.BadRequest);
			}

			RelatedType concept = Validator.ParseEnum<RelatedType>(parseFile.Result.Form["Concept"].ToString(), "Concept");
			List<FileResult> entities;

			// Only the Ticket and TicketCI concepts reach the service; every other concept is
			// answered with a 400 InvalidConcept.
			switch (concept)
			{
				case RelatedType.Ticket:
				case RelatedType.TicketCI:
					entities = new List<FileResult>();
					try
					{
						// The parse task is passed rather than its result. Here enableURL is
						// always true and the console type is fixed to Customer.
						entities = Renlaza.Application.Services.File.AddFile.Add(description, concept, uploadType, additionalFieldId, type, fileItemId, parseFile, enableURL, RenlazaConsoleType.Customer);
					}
					catch (Exception ex)
					{
						WebServiceBase.HandleException(ex, "FailureAddFile", "USDKFileREST", "AddFile");
					}

					// If HandleException returns instead of throwing, the caller receives the
					// empty list created above.
					return entities;
				default:
					throw new WebFaultException<string>("InvalidConcept", HttpStatusCode.BadRequest);
			}
		}

		#endregion POST

		#region DELETE

		/// <summary>
		/// Method to delete file
		/// </summary>
		/// <returns>The object service response.</returns>
		public DeleteCommand.Response DeleteFile(string id, string uploadType, DeleteCommand.Request request)
		{
			DeleteCommand.Response response = null;

			try
			{
				Validator.NotNull(request, "request");
				Validator.NotEmpty(id, "id");
				Validator.NotEmpty(uploadType, "uploadType");

				request.UploadType = Validator.ParseEnum<UploadType>(uploadType, "uploadType");
				// EnumDefined also rejects values that parse but are not a named UploadType
				// member.
				Validator.EnumDefined<UploadType>(request.UploadType, "uploadType");
				request.Id = Validator.Parse<int>(id, "id");

				// An id of zero is rejected, and the sign of the id then selects the validation
				// path.
				if (request.Id.Equals(0))
				{
					throw new ArgumentException("InvalidFileId");
				}

				// For a negative id, FileName is required, ItemId copies the id and the concept is
				// forced to Ticket. For example, Id -5 gives ItemId -5 and Concept Ticket, and an
				// AdditionalField upload also needs AdditionalFieldId.
				if (request.Id < 0)
				{
					Validator.NotEmpty(request.FileName, "FileName");
					request.ItemId = request.Id;
					request.Concept = RelatedType.Ticket;

					if (request.UploadType == UploadType.AdditionalField)
					{
						Validator.NotNull(request.AdditionalFieldId, "AdditionalFieldId");
					}
				}
				else
				{ // file has id > 0
					// For a positive id, additional-field files cannot be deleted, and the caller
					// must supply a positive ItemId.
					if (request.UploadType.Equals(UploadType.AdditionalField))
					{
						throw new ArgumentException("CanNotDeleteFileAdditionalFields");
					}

					if (request.ItemId == null || request.ItemId <= 0)
					{
						throw new ArgumentException("InvalidItemId");
					}
				}

				if (string.IsNullOrEmpty(request.ItemType))
				{
					throw new ArgumentException("InvalidItemType");
				}

				request._ItemType = Validator.ParseEnum<RenlazaType>(request.ItemType, "ItemType");

				// Unlike AddFile, ConfigurationItem is not accepted as an item type here.
				if (request._ItemType != RenlazaType.ServiceDesk && request._ItemType != RenlazaType.ServiceCaseFlow && request._ItemType != RenlazaType.ServiceManagement)
				{
					throw new ArgumentException("InvalidItemType");
				}

				// If HandleException returns instead of throwing, response stays null.
				response = Send(request);
			}
			catch (Exception ex)
			{
				WebServiceBase.HandleException(ex, "FailureDeleteFile", "USDKFileREST", "DeleteFile");
			}

			return response;
		}

		/// <summary>
		/// Deletes the files uploaded temporaly.
		/// </summary>
		/// <returns>The response of the delete command.</returns>
		public DeleteTemporaryCommand.Response DeleteTemporary(string concept, string itemId, string fieldId)
		{
			DeleteTemporaryCommand.Response response = null;

			try
			{
				Validator.NotEmpty(concept, "concept");
				Validator.NotEmpty(itemId, "itemId");

				var request = new DeleteTemporaryCommand.Request()
				{
					Concept = Validator.ParseEnum<RelatedType>(concept, "concept"),
					ItemId = Validator.Parse<int>(itemId, "tempItemId"),
				};

				// fieldId is optional and is parsed only when non-empty.
				if (!string.IsNullOrEmpty(fieldId))
				{
					request.AdditionalFieldId = Validator.Parse<int>(fieldId, "fieldId");
				}

				Validator.EnumDefined<RelatedType>(request.Concept, "concept");

				// Temporary deletion is limited to the Ticket, Request and PostsBP concepts.
				if (request.Concept != RelatedType.Ticket
					&& request.Concept != RelatedType.Request
					&& request.Concept != RelatedType.PostsBP)
				{
					throw new ArgumentException("InvalidConcept");
				}

				response = Send(request);
			}
			catch (Exception ex)
			{
				WebServiceBase.HandleException(ex, "FailureDeleteTemporary", "USDKFileREST", "DeleteTemporary");
			}

			return response;
		}
		#endregion DELETE
	}
}

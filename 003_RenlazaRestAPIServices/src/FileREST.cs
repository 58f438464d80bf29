/*
 * Exposes file operations as web service methods: uploading multipart files, deleting stored or
 * temporary files, downloading stored or temporary files, and fetching item images. Each method
 * turns route, query or form strings into typed values through Validator and rejects missing or
 * out-of-range values with ArgumentException codes. Where one applies, it checks a permission
 * chosen by item type, then hands a request object to Send or to an application service. Every
 * method runs inside one try block whose catch passes the exception to HandleException with an
 * error code, the class name and the method name, then returns whatever its local result holds at
 * that point.
 */
using Renlaza.ASMS.Entities;
using Renlaza.Common.Configuration;
using Renlaza.Common.Util;
using Renlaza.Rest.API.Infraestructure;
using System;
using System.Collections.Generic;
using System.IO;
using System.Security;
using System.ServiceModel.Activation;
using System.Threading.Tasks;
using System.Web;
using System.Web.Hosting;

namespace Renlaza.Rest.API.Services
{
    using Application.Services.File;
    using DeleteCommand = Application.Services.File.DeleteCommand;
    using static Application.Services.Utils.File;
    using static Application.Services.Utils.Generic;
    using Util;
    using System.ServiceModel.Web;

    /// <summary>
    /// Clase que expone las operaciones relacionadas con el manejo de archivos del modulo
    /// </summary>
    public class FileREST : AuthenticatedWebServiceBase, IFileREST
    {

        /// <summary>
        /// Guarda un archivo cargado desde la aplicación. Si se recibe multipart data en la Request, pero no se puede leer, se indica que no fue posible realizar la carga del archivo en Renlaza.
        /// </summary>
        public List<FileResult> AddFile(Stream data)
        {
            // Starts as an empty list, so if HandleException returns normally after a failure the
            // caller receives an empty list rather than null.
            var response = new List<FileResult>();
            try
            {
                // Defaults for the form values: fieldId stays 0 unless the upload type is
                // AdditionalFields, and IsPublic is replaced once the required IsPublic field is
                // read below.
                int itemId = 0;
                int fieldId = 0;
                string description = string.Empty;
                bool IsPublic = true;

                // WebOperationContext.Current is read below for the multipart content type, so it
                // is checked before parsing starts.
                Validator.NotNull(WebOperationContext.Current, "Request");
                Task<RequestFileData> result;
                // Parsing is waited on synchronously. Any failure, including the
                // AggregateException that Wait raises for a faulted task, is replaced by a
                // FileNotFoundException carrying FailureReadingRequestData, so the original cause
                // is not kept.
                try
                {
                    result = ParseFileStream(data, WebOperationContext.Current.IncomingRequest.ContentType);
                    result.Wait();
                }
                catch
                {
                    throw new FileNotFoundException("FailureReadingRequestData");
                }

                // Description is the only optional form field; when it is absent the value stays
                // an empty string.
                if (!result.Result.Form.ContainsKey("Description"))
                {
                    description = string.Empty;
                }
                else
                {
                    description = result.Result.Form["Description"].ToString();
                }

                // FileItemId and FileItemType are required. A missing key fails here with its own
                // code, while a present but malformed value fails inside Validator.Parse under the
                // given field name.
                if (!result.Result.Form.ContainsKey("FileItemId"))
                {
                    throw new ArgumentException("InvalidItemId");
                }
                itemId = Validator.Parse<int>(result.Result.Form["FileItemId"].ToString(), "ItemId");

                if (!result.Result.Form.ContainsKey("FileItemType"))
                {
                    throw new ArgumentException("InvalidItemType");
                }
                var type = Validator.ParseEnum<RenlazaType>(result.Result.Form["FileItemType"].ToString(), "ItemType");

                // For a negative item id, the item type selects the permission name passed to
                // Permission.For; for example, Incident checks Add_Incident_Files, while Solution
                // and unlisted types check none. Any exception from this block is replaced by a
                // SecurityException with DoNotHavePermissionForThisAction.
                try
                {
                    if (itemId < 0)
                    {
                        switch (type)
                        {
                            case RenlazaType.Solution:
                                break;
                            case RenlazaType.Task:
                                Permission.For("Add_Task_Files");
                                break;
                            case RenlazaType.Incident:
                                Permission.For("Add_Incident_Files");
                                break;

                            case RenlazaType.Problem:
                                Permission.For("Add_Problem_Files");
                                break;
                            case RenlazaType.Release:
                                Permission.For("Add_Release_Files");
                                break;
                            case RenlazaType.Request:
                                Permission.For("Add_ServiceCall_Files");
                                break;
                            case RenlazaType.Change:
                                Permission.For("Add_Change_Files");
                                break;
                            default:
                                break;
                        }

                    }
                }
                catch
                {
                    throw new SecurityException("DoNotHavePermissionForThisAction");
                }

                // UploadType decides whether a field id is needed: only AdditionalFields requires
                // and parses AdditionalFieldId, and every other type leaves fieldId at 0.
                if (!result.Result.Form.ContainsKey("UploadType"))
                {
                    throw new ArgumentException("InvalidUploadType");
                }
                var uploadType = Validator.ParseEnum<UploadType>(result.Result.Form["UploadType"].ToString(), "UploadType");

                if (uploadType == UploadType.AdditionalFields)
                {
                    if (!result.Result.Form.ContainsKey("AdditionalFieldId"))
                    {
                        throw new ArgumentException("InvalidAdditionalFieldId");
                    }
                    fieldId = Validator.Parse<int>(result.Result.Form["AdditionalFieldId"].ToString(), "AdditionalFieldId");
                }

                // Only the Undefined, Task and MassiveCommentTask concepts are accepted; any other
                // parsed concept is rejected with the same InvalidConcept code as a missing one.
                if (!result.Result.Form.ContainsKey("Concept"))
                {
                    throw new ArgumentException("InvalidConcept");
                }
                var Concept = Validator.ParseEnum<RelatedType>(result.Result.Form["Concept"].ToString(), "Concept");

                switch (Concept)
                {
                    case RelatedType.Undefined:
                    case RelatedType.Task:
                    case RelatedType.MassiveCommentTask:
                        break;
                    default:
                        throw new ArgumentException("InvalidConcept");
                }


                // IsPublic must be present and non-empty, and both failures give
                // PublicValueIsRequired; the value is then parsed as a bool.
                if (!result.Result.Form.ContainsKey("IsPublic"))
                {
                    throw new ArgumentException("PublicValueIsRequired");
                }
                else if (string.IsNullOrEmpty(result.Result.Form["IsPublic"].ToString()))
                {
                    throw new ArgumentException("PublicValueIsRequired");
                }
                IsPublic = Validator.Parse<bool>(result.Result.Form["IsPublic"].ToString(), "IsPublic");

                // The whole parse task, not only its result, is passed on with the checked values,
                // and the caller is marked as the specialist console.
                response = Application.Services.File.AddFile.Add(description, Concept, uploadType, fieldId, type, itemId, result, IsPublic, RenlazaConsoleType.Specialist);
            }
            catch (Exception ex)
            {
                HandleException(ex, "FailureAddFile", "FileREST", "AddFile");
            }
            return response;
        }

        /// <summary>
        /// Elimina un archivo determinado en el modulo
        /// </summary>
        public DeleteCommand.Response DeleteFile(string id, string uploadType, DeleteCommand.Request request)
        {
            // Stays null unless Send completes.
            DeleteCommand.Response response = null;
            try
            {
                // The request body must be present. The id and uploadType come separately as
                // strings and are assigned into it, replacing any values the body carried.
                if (request == null)
                {
                    throw new ArgumentException("RequestNeedsSomeArguments");
                }
                Validator.NotEmpty(id, "Id");
                Validator.NotEmpty(uploadType, "UploadType");
                request.UploadType = Validator.ParseEnum<UploadType>(uploadType, "UploadType");
                // Re-checks that the parsed upload type is a declared UploadType member before it
                // is used to branch below.
                Validator.EnumDefined<UploadType>(request.UploadType, "UploadType");

                request.Id = Validator.Parse<int>(id, "Id");

                // Zero is never a valid file id; the sign of the id then chooses between a
                // temporary file and a stored file.
                if (request.Id == 0)
                {
                    throw new ArgumentException("InvalidFileId");
                }

                if (request.Id < 0)
                {
                    //Si el id del archivo es menor a 0 es que aun no esta almacenado y solo se encuentra en la base de datos temporal.
                    //Se pasa campo filename que trae el id del archivo en la base de datos temporal.
                    Validator.NotEmpty(request.FileName, "FileName");
                    // ItemId is overwritten with the negative file id, so the caller's ItemId is
                    // ignored for temporary files; for example, id "-5" gives ItemId -5.
                    request.ItemId = request.Id;

                    if (request.UploadType == UploadType.AdditionalFields)
                    {
                        Validator.NotNull(request.AdditionalFieldId, "AdditionalFieldId");
                    }
                }
                else
                {
                    /*Si el id del archivo es mayor a 0, es que se encuentra almacenado. 
                    Si es de  campos adicionales no se deben eliminar y se muestra error.*/
                    if (request.UploadType.Equals(UploadType.AdditionalFields))
                    {
                        throw new ArgumentException("CanNotDeleteFileAdditionalFields");
                    }

                    // A stored file needs the owning item's positive id from the body; for
                    // example, an ItemId of 0 or null gives InvalidItemId.
                    if (!request.ItemId.HasValue || request.ItemId <= 0)
                    {
                        throw new ArgumentException("InvalidItemId");
                    }
                }

                // ItemType arrives as a string in the body and is parsed into _ItemType, which
                // chooses the permission checked below.
                if (string.IsNullOrEmpty(request.ItemType))
                {
                    throw new ArgumentException("InvalidItemType");
                }

                request._ItemType = Validator.ParseEnum<RenlazaType>(request.ItemType, "ItemType");

                // Each workflow item type maps to its own Remove_*_Files permission; knowledge
                // base types and any unlisted type check no permission here.
                switch (request._ItemType)
                {
                    case RenlazaType.Change:
                        Permission.For("Remove_Change_Files");
                        break;
                    case RenlazaType.Incident:
                        Permission.For("Remove_Incident_Files");
                        break;
                    case RenlazaType.Problem:
                        Permission.For("Remove_Problem_Files");
                        break;
                    case RenlazaType.Release:
                        Permission.For("Remove_Release_Files");
                        break;
                    case RenlazaType.Request:
                        Permission.For("Remove_ServiceCall_Files");
                        break;
                    case RenlazaType.Task:
                        Permission.For("Remove_Task_Files");
                        break;
                    case RenlazaType.KnowledgeBase:
                    case RenlazaType.KnowledgeBaseSolution:
                        if (!request.ItemId.HasValue)
                        {
                            throw new ArgumentException("InvalidItemId");
                        }

                        break;
                    default:
                        break;
                }

                // The request dispatched here carries the UploadType, Id, ItemId and _ItemType
                // values set above.
                response = Send<DeleteCommand.Response>(request);
            }
            catch (Exception ex)
            {
                HandleException(ex, "FailureDeleteFile", "FileREST", "DeleteFile");
            }
            return response;
        }

        /// <summary>
        /// Elimina un archivo de la base de datos temporal
        /// </summary>
        public DeleteTemporaryCommand.Response DeleteTemporary(string concept, string itemId, string fieldId)
        {
            DeleteTemporaryCommand.Response response = null;
            try
            {
                // Concept and itemId are required. The fieldId is optional and is parsed only when
                // non-empty, so otherwise AdditionalFieldId is left unset.
                Validator.NotEmpty(concept, "Concept");
                Validator.NotEmpty(itemId, "ItemId");
                DeleteTemporaryCommand.Request request = new DeleteTemporaryCommand.Request
                {
                    Concept = Validator.ParseEnum<RelatedType>(concept, "Concept"),
                    ItemId = Validator.Parse<int>(itemId, "TempItemId"),
                };

                if (!string.IsNullOrEmpty(fieldId))
                {
                    request.AdditionalFieldId = Validator.Parse<int>(fieldId, "FieldId");
                }

                // After the enum membership check, only the Task, MassiveCommentTask and Undefined
                // concepts may delete temporary files, the same set that AddFile accepts.
                Validator.EnumDefined<RelatedType>(request.Concept, "Concept");

                switch (request.Concept)
                {
                    case RelatedType.Task:
                    case RelatedType.MassiveCommentTask:

                    case RelatedType.Undefined:
                        break;
                    default:
                        throw new ArgumentException("InvalidConcept");
                }

                response = Send<DeleteTemporaryCommand.Response>(request);
            }
            catch (Exception ex)
            {
                HandleException(ex, "FailureDeleteTemporary", "FileREST", "DeleteTemporary");
            }
            return response;
        }

        /// <summary>
        /// Descarga un archivo en Renlaza.
        /// </summary>
        public async Task<Stream> Download(string id)
        {
            // Stays null when parsing or the file lookup fails.
            Stream Data = null;
            try
            {
                Validator.NotEmpty(id, "Id");

                var result = DownloadCommand.GetFile(Validator.Parse<int>(id, "Id"));

                // Headers go on the ASP.NET response. The stored file name becomes the attachment
                // name, the content type is generic binary, and buffering is off so output is sent
                // to the client as it is written.
                HttpResponse response = HttpContext.Current.Response;
                response.AddHeader("Content-Disposition", string.Format("attachment; filename=\"{0}\"", result.FileName));
                response.ContentType = "application/octet-stream";
                response.Buffer = false;
                Data = result.Data;
            }
            catch (Exception ex)
            {
                HandleException(ex, "FailureDownloadFile", "FileREST", "Download");
            }
            return Data;
        }

        /// <summary>
        /// Descarga un archivo en Renlaza de la base de datos temporal.
        /// </summary>
        public async Task<Stream> DownloadTemp(string fileName, string concept, string itemId, string uploadType, string additionalFieldId)
        {
            // Starts as an empty MemoryStream, so if HandleException returns after a failed lookup
            // the caller gets an empty stream rather than null.
            Stream Data = new MemoryStream();
            try
            {
                Validator.NotEmpty(fileName, "FileName");
                Validator.NotEmpty(concept, "Concept");
                Validator.NotEmpty(itemId, "ItemId");
                Validator.NotEmpty(uploadType, "UploadType");

                // The fileName identifies the temporary file, while concept, itemId and uploadType
                // locate where it was staged; a malformed itemId is reported as TempItemId.
                GetTempFiles.Request request = new GetTempFiles.Request
                {
                    FileName = fileName,
                    Concept = Validator.ParseEnum<RelatedType>(concept, "Concept"),
                    ItemId = Validator.Parse<int>(itemId, "TempItemId"),
                    UploadType = Validator.Parse<UploadType>(uploadType, "UploadType")
                };

                Validator.EnumDefined<RelatedType>(request.Concept, "Concept");
                Validator.EnumDefined<UploadType>(request.UploadType, "UploadType");

                // Only AdditionalFields uploads need the field id, the same rule that AddFile
                // applies when staging the file.
                if (request.UploadType == UploadType.AdditionalFields)
                {
                    Validator.NotEmpty(additionalFieldId, "AdditionalFieldId");
                    request.AdditionalFieldId = Validator.Parse<int>(additionalFieldId, "AdditionalFieldId");
                }

                Data = GetTempFiles.GetTempFile(request);

                // Headers are set only after the file is fetched, so a failed lookup leaves them
                // unset; the attachment name is the requested fileName as given.
                HttpResponse response = HttpContext.Current.Response;
                response.AddHeader("Content-Disposition", string.Format("attachment; filename=\"{0}\"", fileName));
                response.ContentType = "application/octet-stream";
                response.Buffer = false;
            }
            catch (Exception ex)
            {
                HandleException(ex, "FailureDownloadTempFile", "FileREST", "DownloadTemp");
            }
            return Data;
        }

        /// <summary>
        /// Trae una imagen dado el id del objeto que contiene la imagen
        /// </summary>
        public GetPictureCommand.Response GetImage(string name, string type, string typeId)
        {
            GetPictureCommand.Response response = null;
            try
            {
                // There are no emptiness checks here: type and typeId can fail only while parsing,
                // and name is passed through unchanged.
                GetPictureCommand.Request request = new GetPictureCommand.Request();
                request.Type = Validator.ParseEnum<RenlazaType>(type, "Type");
                request.TypeId = Validator.Parse<int>(typeId, "TypeId");
                request.ImageName = name;

                response = Send<GetPictureCommand.Response>(request);
            }
            catch (Exception ex)
            {
                HandleException(ex, "FailureGetImage", "FileREST", "GetImage");
            }
            return response;
        }
    }
}

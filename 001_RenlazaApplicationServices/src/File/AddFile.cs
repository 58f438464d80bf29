/*
 * Saves uploaded files to disk under a folder built from the upload type, concept, item id and
 * visibility. Before that, when the caller is not the customer console and the item id is
 * positive, it demands the permission that fits the item's type and its open or closed state. Each
 * file is checked against a configured size limit, written, and reopened. For Case uploads of an
 * existing item it is then handed to the file business and deleted locally. Otherwise it stays in
 * the folder, where GetFilesCommand later lists it. Results are collected per file, and failures
 * also set the HTTP status.
 */
namespace Renlaza.Application.Services.File
{
    using System.ServiceModel.Web;
    using System.Net;
    using System.Collections.Generic;
    using System.IO;
    using System.Threading.Tasks;

    using Renlaza.Application.Services.Utils;
    using static Renlaza.Application.Services.Utils.File;
    using static Renlaza.Application.Services.Utils.Generic;
    using Renlaza.ASDK.Interfaces;
    using Renlaza.ASMS.Business;
    using Renlaza.ASMS.Interfaces;
    using Renlaza.ASMS.Entities;
    using Renlaza.Common.Util;
    using FileInfo = System.IO.FileInfo;

    /// <summary>
    /// Class Add file.
    /// </summary>
    public static class AddFile
    {
        /// <summary>
        /// Add a file.
        /// </summary>
        /// <param name="fileCommentary">Input comentary.</param>
        /// <param name="concept">Input type concept.</param>
        /// <param name="uploadType">Input upload type.</param>
        /// <param name="additionalFieldId">Input identifier.</param>
        /// <param name="itemType">Input item type.</param>
        /// <param name="itemId">Input id.</param>
        /// <param name="request">Input data.</param>
        /// <param name="isPublic">Input value isPublic.</param>
        /// <param name="renlazaConsoleType">Input console type.</param>
        /// <returns>Response data.</returns>
        public static List<FileResult> Add(string fileCommentary, RelatedType concept, UploadType uploadType, int additionalFieldId, RenlazaType itemType, int itemId, Task<RequestFileData> request, bool isPublic, RenlazaConsoleType renlazaConsoleType)
        {
            // Customer console calls skip every permission check. Other consoles are checked only
            // when itemId is positive, so uploads for a new item (id 0) are never checked.
            if (!renlazaConsoleType.Equals(RenlazaConsoleType.Customer))
            {
                var itemsBusiness = Factory.Resolve<IItems>();

                if (itemId > 0)
                {
                    // A closed item needs the Add_Closed_* permission and an open one needs Add_*.
                    // Item types not listed in either switch demand no permission.
                    if (itemsBusiness.GetObject(itemId).isClosed)
                    {
                        switch (itemType)
                        {
                            case RenlazaType.Problem: PermissionValidator.For("Add_Closed_Problem_Files"); break;
                            case RenlazaType.Change: PermissionValidator.For("Add_Closed_Change_Files"); break;
                            case RenlazaType.Incident: PermissionValidator.For("Add_Closed_Incident_Files"); break;
                            case RenlazaType.Release: PermissionValidator.For("Add_Closed_Release_Files"); break;
                            case RenlazaType.ServiceCall: PermissionValidator.For("Add_Closed_ServiceCall_Files"); break;
                            case RenlazaType.Task: PermissionValidator.For("Add_Closed_Task_Files"); break;
                        }
                    }
                    else
                    {
                        switch (itemType)
                        {
                            case RenlazaType.Problem: PermissionValidator.For("Add_Problem_Files"); break;
                            case RenlazaType.Change: PermissionValidator.For("Add_Change_Files"); break;
                            case RenlazaType.Incident: PermissionValidator.For("Add_Incident_Files"); break;
                            case RenlazaType.Release: PermissionValidator.For("Add_Release_Files"); break;
                            case RenlazaType.ServiceCall: PermissionValidator.For("Add_ServiceCall_Files"); break;
                            case RenlazaType.Task: PermissionValidator.For("Add_Task_Files"); break;
                        }
                    }
                }
            }            
            
            // idResult is reused for each file in the loop. maxSizeFile holds the limit in bytes.
            int idResult = 0, maxSizeFile = 0;
            var fileB = Factory.Resolve<IFiles>();
            var configuration = Factory.Resolve<ASMS.Interfaces.ISetting>();

            List<FileResult> output = new List<FileResult>();
            // The setting is read as a string so that a missing value can be rejected before it is
            // parsed.
            string fileMaxSizeInMegaBytes = configuration.GetValue<string>("FileMaxSize", Common.Entities.ApplicationCode.MCServicesAPI);
            
            if (string.IsNullOrEmpty(fileMaxSizeInMegaBytes))
                throw new System.ArgumentException("InvalidValueMaxFileSize");

            // The setting is in megabytes. For example, "10" gives 10 * 1024 * 1024 = 10,485,760
            // bytes. A file of exactly that length is still accepted because the comparison below
            // uses <=.
            maxSizeFile = (Validator.Parse<int>(fileMaxSizeInMegaBytes, "InvalidValueMaxFileSize") * 1024) * 1024;
            
            // Result blocks until the request task has finished. A fault in that task surfaces
            // here as an AggregateException.
            foreach (var item in request.Result.Files)
            {
                if (item.Value.Length <= maxSizeFile)
                {
                    var path = string.Empty;

                    if (!Directory.Exists(Utils.File.GetCurrent() + "\\TempFiles\\"))
                    {
                        Directory.CreateDirectory(Utils.File.GetCurrent() + "\\TempFiles\\");
                    }

                    // The isPublic bool becomes "True" or "False" in the path. For example,
                    // concept X, item 0 and public give PathToFile + "X\\0\\True\\", which are the
                    // folders GetFilesCommand reads. Upload types not listed leave the path empty.
                    switch (uploadType)
                    {
                        case UploadType.Case:
                            path = Utils.File.PathToFile + concept + "\\" + itemId + "\\" + isPublic + "\\";
                            break;
                        case UploadType.AdditionalField:
                            path = Utils.File.PathToFileAdditionals + "\\" + concept + "\\" + itemId + "\\AdditionalField\\" + additionalFieldId + "\\";
                            break;
                        case UploadType.Location:
                            path = Utils.File.PathToFileAdditionals + "\\" + concept + "\\" + itemId + "\\Location\\";
                            break;
                    }

                    if (!Directory.Exists(path))
                    {
                        Directory.CreateDirectory(path);
                    }

                    // The client-supplied name is appended as it is, so it may contain separators
                    // or ".." segments.
                    var fileLocation = path + item.Key;

                    // A name that does not resolve directly inside the folder is reported as
                    // InvalidFileName with status 400. The loop then moves on to the next file
                    // without writing anything.
                    if (!IsDirectlyInFolder(path, fileLocation))
                    {
                        output.Add(new FileResult { FileName = item.Key, Result = false, Info = "InvalidFileName" });
                        WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.BadRequest;
                        continue;
                    }

                    // The upload is buffered in memory and written in one call. An existing file
                    // of the same name is overwritten.
                    var ms = new MemoryStream();
                    item.Value.CopyTo(ms);

                    System.IO.File.WriteAllBytes(fileLocation, ms.ToArray());

                    // The folder is listed again to find the file just written by an exact,
                    // case-sensitive name match and to open a read stream on it.
                    DirectoryInfo directory = new DirectoryInfo(path);
                    var files = directory.GetFiles();
                    FileInfo originalFile = null;
                    string fileName = string.Empty;

                    Stream stream = null;

                    if (files.Length != 0)
                    {
                        foreach (FileInfo f in files)
                        {
                            string nameFile = f.Name;
                            if (item.Key.Equals(nameFile))
                            {
                                originalFile = f;
                                fileName = nameFile;
                                stream = f.OpenRead();
                                break;
                            }
                        }
                    }

                    // Only Case uploads for an existing item are sent to storage. Uploads for a
                    // new item, or for the other upload types, stay on disk.
                    if (itemId > 0 &&
                        (uploadType.Equals(UploadType.Case))
                        && stream != null)
                    {
                        // The stream is closed before the local copy is deleted, because an open
                        // handle would block the delete.
                        idResult = fileB.UploadFile(fileName, fileCommentary, stream, itemId, itemType, isPublic);
                        stream.Close();
                        originalFile.Delete();

                        // A positive id means a new upload, 0 is reported as FileUpdate, and a
                        // negative id fails with status 500.
                        if (idResult > 0)
                        {
                            output.Add(new FileResult { FileName = item.Key, Result = true });
                        }
                        else if (idResult.Equals(0))
                        {
                            output.Add(new FileResult { FileName = item.Key, Result = true, Info = "FileUpdate" });
                        }
                        else
                        {
                            output.Add(new FileResult { FileName = item.Key, Result = false, Info = "UnableToUploadToAFS" });
                            WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.InternalServerError;
                        }
                    }
                    else if (item.Key.Equals(fileName))
                    {
                        output.Add(new FileResult { FileName = item.Key, Result = true, Info = "FileUpdateToTempFolder" });
                        stream.Close();
                    }
                }
                else
                {
                    // An oversized file gets FileTooBig and status 500, but the remaining files
                    // are still processed.
                    output.Add(new FileResult { FileName = item.Key, Result = false, Info = "FileTooBig" });
                    WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.InternalServerError;
                }
            }

            return output;
        }

        /// <summary>
        /// Normalizes both paths with GetFullPath, trims trailing separators from the folder, and
        /// compares it, ignoring case, with the file's parent directory. For example, folder
        /// C:\a\b\ with file C:\a\b\x.txt gives C:\a\b on both sides, so the result is true.
        /// C:\a\b\..\x.txt has parent C:\a, so the result is false.
        /// </summary>
        private static bool IsDirectlyInFolder(string folder, string fileLocation)
        {
            var folderFull = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            var parent = Path.GetDirectoryName(Path.GetFullPath(fileLocation));
            return string.Equals(folderFull, parent, System.StringComparison.OrdinalIgnoreCase);
        }
    }
}

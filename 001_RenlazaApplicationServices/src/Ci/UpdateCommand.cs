/*
 * Updates a configuration item from a request that carries its new values and its additional-field
 * values. The handler loads the stored CI, builds the updated object from it and the request, and
 * lists the fields the CI's model defines for its category, state and console. For each image
 * field whose upload folder on disk holds a file, the request's value is replaced by that field's
 * record, pointing at the file through an open stream. After the update is saved, the streams are
 * closed and the field and location upload folders are deleted, so the files must stay readable
 * until the update returns.
 */
using Renlaza.ASMS.Business;
using Renlaza.ASMS.Entities;
using Renlaza.ASMS.Interfaces;
using Renlaza.Common.Exceptions;
using Renlaza.Common.Util;
using Renlaza.Application.Services.Entities;
using Renlaza.Application.Services.Utils;
using Renlaza.CMDB.Business;
using Renlaza.CMDB.Entities;
using Renlaza.CMDB.Interfaces;
using MediatR;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Threading;
using CIInfo = Renlaza.CMDB.Entities.CIInfo;
using FileInfo = System.IO.FileInfo;

namespace Renlaza.Application.Services.Ci
{
    /// <summary>
    /// COmando Servicios de aplicación API Rest Update CI.
    /// </summary>
    public static class UpdateCommand
    {
        /// <summary>
        /// Class Handler.
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Actualiza el CI
            /// </summary>
            /// <param name="message">Entidad para enviar al servicio.</param>
            /// <returns>Retorna respuesta con el contrato</returns>
            public Response Handle(Request message)
            {
                Response response = new Response();

                ICI ciBusiness = Factory.Resolve<ICI>();
                IFields fieldsBusiness = Factory.Resolve<IFields>();

                // Folder for uploaded location files, built from the concept and the CI id. For
                // example, Id 15 gives PathToFile + concept + "\15\Location\", with a trailing
                // backslash.
                string tempPath = Utils.File.PathToFile
                                    + message.Concept.ToString() + @"\"
                                    + message.Id + @"\"
                                    + "Location\\";

                CIInfo ci = null;

                List<FieldDataInfo> previousAdditionals,
                                    currentAdditionals;

                // The stored CI is read first so that ConstructCiUpdate can combine it with the
                // request into the object that is saved. Id, CategoryId and StateId are read with
                // .Value, so they must be set.
                CIInfo infoActual = ciBusiness.GetObject(message.Id.Value);
                ci = ConstructObject.ConstructCiUpdate(message, infoActual);

                List<Stream> streams = new List<Stream>();

                // These are the field definitions and values the model holds for this CI. The list
                // is narrowed to image fields below.
                currentAdditionals = fieldsBusiness.ListItemDatabyModel(message.Id.Value,
                                                                        message.Type,
                                                                        message.CategoryId.Value,
                                                                        message.StateId.Value,
                                                                        message._ConsoleType,
                                                                        null, false);

                // Converts the additional fields sent by the client into field-data records. This
                // list becomes the set of values attached to the CI before saving.
                previousAdditionals = ConstructList.ConstructListAdditionalFieldsUpdate(
                                            message.ListAdditionalField,
                                            message.Type,
                                            message.Id.Value,
                                            message.Concept,
                                            null);

                // Only image fields can have uploaded files, so every other field type is dropped
                // from the file handling that follows.
                currentAdditionals = currentAdditionals.FindAll(x => x.FieldType.Equals(FieldType.Image));

                if (currentAdditionals.Count > 0)
                {
                    var pathFiles = string.Empty;
                    foreach (var data in currentAdditionals)
                    {
                        // Each image field has its own upload folder, named after the concept, the
                        // CI id and the field id, for example "...\15\AdditionalField\7" for field
                        // 7.
                        pathFiles = Utils.File.PathToFileAdditionals
                                                + @"\"
                                                + message.Concept.ToString()
                                                + @"\"
                                                + message.Id + @"\AdditionalField\"
                                                + data.FieldId;

                        if (Directory.Exists(pathFiles))
                        {
                            DirectoryInfo directory = new DirectoryInfo(pathFiles);
                            FileInfo[] files = directory.GetFiles();

                            if (files.Length > 0)
                            {
                                // The client-sent value for this field is swapped for the model's
                                // record, which carries the file. When no entry matches, Find
                                // returns null and Remove changes nothing.
                                FieldDataInfo fieldDataDB = previousAdditionals.Find(x => x.FieldId.Equals(data.FieldId));

                                previousAdditionals.Remove(fieldDataDB);

                                // Only the first file in the folder is used. The field value
                                // becomes its file name, and its open stream is handed to the
                                // update.
                                data.StringValue = files[0].Name;
                                Stream stream = files[0].OpenRead();
                                data.InputStream = stream;
                                // Streams are collected so they can be closed once Update has read
                                // them. Closing them earlier would leave the update without file
                                // content.
                                streams.Add(stream);
                                previousAdditionals.Add(data);
                            }
                            else
                            {
                                data.StringValue = string.Empty;
                            }
                        }
                    }
                }

                // The merged field values are appended to the CI's existing Additionals before the
                // single save call.
                ci.Additionals.AddRange(previousAdditionals);

                ciBusiness.Update(ci, null);
                response.Result = true;

                // Runs after Update, so every stream opened for an image file is released once the
                // update is done with it.
                foreach (Stream stream in streams)
                {
                    stream.Close();
                }

                if (currentAdditionals.Count > 0)
                {
                    foreach (FieldDataInfo item in currentAdditionals)
                    {
                        // Removes each image field's temporary upload files now that their content
                        // has been saved.
                        Utils.File.DeleteTempFiles(message.Concept, message.Id, item.FieldId);
                    }
                }

                DirectoryInfo dirInfo;

                if (Directory.Exists(tempPath))
                {
                    dirInfo = new DirectoryInfo(tempPath);
                    // Invalidar el Readonly.
                    dirInfo.Attributes = FileAttributes.Normal;
                    // Read-only attributes are cleared on the folder and on every file below it,
                    // because a recursive delete fails on read-only files.
                    foreach (FileSystemInfo fileSysInfo in dirInfo.GetFileSystemInfos("*", SearchOption.AllDirectories))
                    {
                        // Solo los archivos requieren invalidar el atributo.
                        if (fileSysInfo is FileInfo)
                        {
                            fileSysInfo.Attributes = FileAttributes.Normal;
                        }
                    }

                    // A short pause before the recursive delete of the location upload folder.
                    Thread.Sleep(100);
                    dirInfo.Delete(true);
                }

                return response;
            }
        }

        /// <summary>
        /// Contrato de entrada servicio.
        /// </summary>
        [DataContract]
        public class Request : CiInfoAdd, IRequest<Response>
        {
            /// <summary>
            /// tipos de consola.
            /// </summary>
            public RenlazaConsoleType _ConsoleType { get; set; }

            /// <summary>
            /// tipo de relacion del asdk.
            /// </summary>
            [DataMember(Name = "concept")]
            public Utils.Generic.RelatedType Concept { get; set; }

            /// <summary>
            /// tipo de consola de la aplicacion
            /// </summary>
            [DataMember(Name = "consoleType")]
            [Required]
            public string ConsoleType { get; set; }

            /// <summary>
            /// lista de campos adicionales del formulario
            /// </summary>
            [DataMember(Name = "listAdditionalField")]
            [Required]
            public List<FieldData> ListAdditionalField
            {
                // Converted by ConstructListAdditionalFieldsUpdate into the field values that are
                // saved with the CI.
                get; set;
            }

            /// <summary>
            /// localisacion que tiene el componente
            /// </summary>
            [DataMember(Name = "location")]
            public LocationData Location { get; set; }
        }

        /// <summary>
        /// Contrato de respuesta del servicio.
        /// </summary>
        [DataContract]
        public class Response
        {
            /// <summary>
            /// Resultado del la operación
            /// </summary>
            [DataMember(Name = "result")]
            public bool Result { get; set; }
        }

    }
}

/*
 * Creates an item from the request and attaches uploaded temporary files to it. Field values are
 * first built from the request. Then each file-type field defined for the item's type, model and
 * state is checked for a temp folder, and the first file found there is opened and set on that
 * field as its value and stream. The item is saved through IItems and the streams are closed.
 * After that, the description temp files are saved against the new item id and the temp folders
 * are deleted. Any failure inside the try deletes the temp files for the concept and temp id and
 * is returned as an HTTP 500 fault.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Runtime.Serialization;
using System.ServiceModel.Web;
using Renlaza.ASDK.Interfaces;
using Renlaza.Application.Services.Entities;
using Renlaza.Application.Services.Utils;
using static Renlaza.Application.Services.Utils.Generic;
using Renlaza.ASMS.Business;
using Renlaza.ASMS.Entities;
using Renlaza.ASMS.Interfaces;
using Renlaza.Common.Util;
using MediatR;
using File = Renlaza.Application.Services.Utils.File;
using FileInfo = System.IO.FileInfo;

namespace Renlaza.Application.Services.Item
{
    /// <summary>
    /// Comando de crear el registro de especificación de requerimientos unificado
    /// </summary>
    public static class AddCommand
    {
        /// <summary>
        /// Contrato del modelo del elemento
        /// </summary>
        [DataContract]
        public class Request : ItemInfo, IRequest<Response>
        {
            /// <summary>
            /// Obtiene o establece el tipo de relación
            /// </summary>
            [DataMember(Name = "concept")]
            public RelatedType Concept { get; set; }

            /// <summary>
            /// Obtiene o establece el tipo de consola
            /// </summary>
            [DataMember(Name = "consoleType"), Required]
            public string ConsoleType { get; set; }

            /// <summary>
            /// Obtiene o establece la lista de campos
            /// </summary>
            [DataMember(Name = "listAdditionalField"), Required]
            public List<FieldData> ListAdditionalField { get; set; }

            /// <summary>
            /// Obtiene o establece Identificador temporal del elemento
            /// </summary>
            [DataMember(Name = "tempItemId")]
            public int? TempItemId { get; set; }

            /// <summary>
            /// Obtiene o establece la descripción del archivo
            /// </summary>
            [DataMember(Name = "descriptionFile")]
            public string DescriptionFile { get; set; }

            /// <summary>
            /// Obtiene o establece el estado de IsPublic del archivo
            /// </summary>
            [DataMember(Name = "fileIsPublic")]
            public bool FileIsPublic { get; set; }
        }

        /// <summary>
        /// Contrato de respuesta del servicio de crear red
        /// </summary>
        [DataContract]
        public class Response
        {
            /// <summary>
            /// Obtiene o establece el identificador del archivo
            /// </summary>
            [DataMember(Name = "id")]
            public int Id { get; set; }

            /// <summary>
            /// Obtiene o establece el identificador por proyecto
            /// </summary>
            [DataMember(Name = "idByProject")]
            public string IdByProject { get; set; }
        }

        /// <summary>
        /// Manejador de peticiones de crear red
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Ejecuta la lógica de manejo de peticiones
            /// </summary>
            /// <param name="message">Parámetros de entrada</param>
            /// <returns>Respuesta del servicio</returns>
            public Response Handle(Request message)
            {
                var response = new Response();
                var itemService = Factory.Resolve<IItems>();
                IFields iFields = Factory.Resolve<IFields>();
                List<FieldDataInfo> additionals = null;
                List<FieldDataInfo> typeItemAdditionals = null;

                // Parsed before the try, so an invalid console type escapes without the temp-file
                // cleanup and without the 500 wrapping.
                RenlazaConsoleType parseConsole = Validator.ParseEnum<RenlazaConsoleType>(message.ConsoleType, "Console");

                try
                {
                    // Builds the field values sent by the client; file fields found on disk below
                    // are swapped into this list.
                    additionals = ConstructList.ConstructListAdditionalFields(message.ListAdditionalField, message.Concept, message.TempItemId);
                    var item = ConstructObject.ConstructItem(message);

                    Stream inputStream = null;
                    List<Stream> inputStreams = new List<Stream>();
                    // Asks for the fields defined for this type, model, state and console, then
                    // keeps only those of FieldType.File.
                    typeItemAdditionals = iFields.ListDatabyModel(message.Type, (int)message.ModelId, (int)message.StateId,
                    parseConsole, null);
                    typeItemAdditionals = typeItemAdditionals.FindAll(x => x.FieldType.Equals(FieldType.File));
                    // With no file fields, the item is saved with only the client's values and no
                    // streams are opened.
                    if (typeItemAdditionals.Count > 0)
                    {
                        string path = string.Empty;

                        foreach (FieldDataInfo fileField in typeItemAdditionals)
                        {
                            // For concept X, temp id 42 and field 7 this yields
                            // PathToFileAdditionals\X\42\AdditionalField\7\; a null TempItemId
                            // concatenates as an empty segment.
                            path = Utils.File.PathToFileAdditionals + "\\" + message.Concept.ToString() + "\\" + message.TempItemId +
                                   "\\AdditionalField\\" + fileField.FieldId + "\\";
                            if (Directory.Exists(path))
                            {
                                DirectoryInfo d = new DirectoryInfo(path);
                                // Only the first file returned is used; GetFiles does not
                                // guarantee an order, so with several files in one folder the
                                // chosen file is not fixed.
                                FileInfo[] fileFields = d.GetFiles();
                                if (fileFields.Length != 0)
                                {
                                    // Removes the entry equal to this field under FieldDataInfo's
                                    // equality and then appends this instance, so the list carries
                                    // the one holding the file name and stream; if nothing
                                    // matches, the field is still appended.
                                    additionals.Remove(fileField);

                                    fileField.StringValue = fileFields[0].Name;

                                    // The stream stays open through itemService.Add and is closed
                                    // only afterwards via inputStreams.
                                    inputStream = fileFields[0].OpenRead();
                                    inputStreams.Add(inputStream);
                                    fileField.InputStream = inputStream;

                                    additionals.Add(fileField);
                                }
                            }
                        }
                    }

                    item.Additionals.AddRange(additionals);

                    // Id and IdbyProject are read from item after Add, so the response holds
                    // whatever values Add leaves on that object.
                    itemService.Add(item);
                    response.Id = item.Id;
                    response.IdByProject = item.IdbyProject;

                    foreach (Stream openedStream in inputStreams)
                        openedStream.Close();

                    // Needs the new item id, so it must follow Add; a null TempItemId makes the
                    // (int) cast throw here, after the item already exists, and the catch reports
                    // it as a 500.
                    Utils.File.SaveTempFiles(message.DescriptionFile, UploadType.Description, null, response.Id, Renlaza.ASMS.Entities.Generic.GetCurrentUser().Value, item.Type, RelatedType.NoConcept, (int)message.TempItemId, message.FileIsPublic);
                    // A null field id targets the general temp files for this concept and temp id;
                    // the loop below clears each file field's own folder.
                    Utils.File.DeleteTempFiles(message.Concept, message.TempItemId, null);

                    if (typeItemAdditionals.Count > 0)
                    {
                        foreach (FieldDataInfo fileField in typeItemAdditionals)
                        {
                            Utils.File.DeleteTempFiles(message.Concept, message.TempItemId, fileField.FieldId);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Removes the temp files for this concept and temp id, then returns only the
                    // exception message with status 500.
                    Utils.File.DeleteTempFiles(message.Concept, message.TempItemId, null);
                    throw new WebFaultException<string>(ex.Message, HttpStatusCode.InternalServerError);
                }
                return response;
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using Renlaza.ASMS.Business;
using Renlaza.ASMS.Entities;
using Renlaza.Application.Services.Entities;
using Renlaza.Application.Services.Utils;
using static Renlaza.Application.Services.Utils.Generic;
using Renlaza.Common.Util;
using MediatR;

namespace Renlaza.Application.Services.Article
{
    /// <summary>
    ///     Modifica un artículo de una base de conocimiento existente.
    /// </summary>
    public static class UpdateCommand
    {
        /// <summary>
        /// Clase Handle de UpdateCommand
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            ///     Modifica un artículo de una base de conocimiento existente.
            /// </summary>
            /// <param name="message">
            ///     <![CDATA[
            ///     Ejemplo:
            ///
            ///       {
            ///	      "_ConsoleType": 1,
            ///	      "Id": 6936,
            ///	      "Concept": 7,
            ///	      "ConsoleType": "UOS_AdminSrv1",
            ///	      "CreatorId": 1,
            ///	      "IsActive": true,
            ///	      "KnowledgeBaseId": 1,
            ///	      "SystemCreation": 5,
            ///	      "Title": "Articulo revision 4 ",
            ///	      "PublicationDate": "\/Date(928596300000-0500)\/",
            ///	      "ReviewDate": "\/Date(694260300000-0500)\/",
            ///	      "Additionals": [
            ///		    {
            ///			    "CatalogData": 0,
            ///			    "CatalogParentData": 0,
            ///			    "DecimalValue": null,
            ///			    "DueDate": null,
            ///			    "Fieldid": 688,
            ///			    "FieldType": 7,
            ///			    "FileName": null,
            ///			    "InputStream": null,
            ///			    "IntegerValue": null,
            ///			    "StringValue": "No",
            ///			    "Size": null
            ///		    },
            ///		    {
            ///			    "CatalogData": 0,
            ///			    "CatalogParentData": 0,
            ///			    "DecimalValue": null,
            ///			    "DueDate": null,
            ///			    "Fieldid": 689,
            ///			    "FieldType": 7,
            ///			    "FileName": null,
            ///			    "InputStream": null,
            ///			    "IntegerValue": null,
            ///			    "StringValue": "Si",
            ///			    "Size": null
            ///		    },
            ///		    {
            ///			    "CatalogData": 0,
            ///			    "CatalogParentData": 0,
            ///			    "DecimalValue": null,
            ///			    "DueDate": null,
            ///			    "Fieldid": 692,
            ///			    "FieldType": 13,
            ///			    "FileName": null,
            ///			    "InputStream": null,
            ///			    "Size": null,
            ///			    "StringValue": "normal"
            ///		    },
            ///		    {
            ///			    "CatalogData": 0,
            ///			    "CatalogParentData": 0,
            ///			    "DecimalValue": null,
            ///			    "DueDate": null,
            ///			    "Fieldid": 694,
            ///			    "FieldType": 10,
            ///			    "FileName": null,
            ///			    "InputStream": null,
            ///			    "Size": 46840,
            ///			    "StringValue": "Anotaciones examen de acceso_25082015.docx"
            ///		    }
            ///	      ],
            ///	      "CategoryId": 42,
            ///	      "Detail": "Primera revisión Artículo",
            ///	      "Folders": [
            ///	            {
            ///			  "FolderId": 2443 // Estante
            ///            },
            ///            {
            ///			  "FolderId": 4046 // Pendientes comercial
            ///            }
            ///        ],
            ///	      "ModelId": 2262,
            ///	      "ModelName": "Pickin"
            ///      }
            ///      ]]>
            /// </param>
            /// <returns></returns>
            public Response Handle(Request message)
            {
                // Result starts false and becomes true only after the update, so any exception
                // leaves no response at all instead of a false one.
                var response = new Response { Result = false };
                var bl = Factory.Resolve<Renlaza.ASS.Interfaces.IArticle>();
                var bl1 = Factory.Resolve<Renlaza.ASMS.Interfaces.IFields>();
                // Declared outside the try so the attachment fields found below can drive the
                // per-field temp cleanup after the update.
                List<FieldDataInfo> search = null;
                var openedStreams = new List<Stream>();
                try
                {
                    // The stored article is loaded first so the update object can be built from it
                    // together with the values sent in the request.
                    var data = bl.GetObject(message.Id);
                    var requestObj = Utils.ConstructObject.ConstructArticleUpdate(message, data);

                    var lAditionals = message.ListAdditionalField;

                    var lFieldData = ConstructList.ConstructListAdditionalFields(lAditionals, null, null);

                    Stream inputStream = null;
                    // TypeId and StateId are read with .Value, so a request without either throws
                    // InvalidOperationException and ends in the catch block below.
                    search =
                        bl1.ListDatabyModel(RenlazaType.Article, message.TypeId.Value, message.StateId.Value,
                            message._ConsoleType);

                    //Files
                    search = search.FindAll(delegate(FieldDataInfo x) { return x.FieldType.Equals(FieldType.Attachment); });

                    // Only fields of type Attachment go on. Their files come from disk, not from
                    // the request body.
                    if (search.Count > 0)
                    {
                        var path = string.Empty;
                        foreach (var param in search)
                        {
                            // Builds one folder per attachment field. For example, with Concept
                            // Item, Id 6936 and FieldId 694 this gives the root path followed by
                            // \Item\6936\AdditionalField\694\. Concept is an enum, so ToString
                            // gives its name, not its number.
                            path = Utils.File.PathToFileAdditionals + @"\"
                                   + message.Concept.ToString() + @"\"
                                   + message.Id.ToString() + @"\"
                                   + @"AdditionalField\"
                                   + param.FieldId.ToString()
                                   + @"\";
                            // A field with no folder on disk keeps whatever value came from the
                            // request.
                            if (Directory.Exists(path))
                            {
                                var di = new DirectoryInfo(path);
                                var fi = di.GetFiles();

                                // An empty folder also keeps the request value.
                                if (fi.Length != 0)
                                {
                                    // The field from the model list takes the place of the request
                                    // entry for the same field. Whether anything is removed
                                    // depends on how FieldDataInfo defines equality.
                                    lFieldData.Remove(param);

                                    // Only the first file in the folder is used, and its file name
                                    // becomes the field's string value.
                                    param.StringValue = fi[0].Name;
                                    inputStream = fi[0].OpenRead();
                                    openedStreams.Add(inputStream);
                                    param.InputStream = inputStream;
                                    lFieldData.Add(param);
                                }
                            }
                        }
                    }
                    // The field list is added on top of whatever Additionals the update object
                    // already holds.
                    requestObj.Additionals.AddRange(lFieldData);
                    bl.Update(requestObj);
                    // Set before the temp files are moved. If the move throws, the caller still
                    // gets an exception, not a true result.
                    response.Result = true;
                    foreach (var openedStream in openedStreams)
                    {
                        openedStream.Close();
                    }

                     //Se mueven los archivos del temporal a la carpeta final
                    string fileName = string.Empty;
                    // Moves temp files into the article's final folder, keyed by the updated id
                    // and the current user.
                    Utils.File.SaveTempFiles(fileName,
                        UploadType.COMMON,
                        null,
                        requestObj.Id,
                        ASMS.Entities.Generic.GetCurrentUser().Value,
                        RenlazaType.Article,
                        RelatedType.Item, message.Id,true);

                    // Temp cleanup runs after the update and the move, so the files are gone only
                    // once they have been used.
                    Utils.File.DeleteTempFiles(
                        concept: message.Concept,
                        itemId: message.Id);

                    // Each attachment field has its own temp folder, so each is cleared on its
                    // own.
                    if (search.Count > 0)
                    {
                        foreach (var param in search)
                        {
                            Utils.File.DeleteTempFiles(
                            concept: message.Concept,
                            itemId: message.Id,
                            additionalFieldId: param.FieldId);
                        }
                    }
                }
                catch (Exception ex)
                {
                    foreach (var openedStream in openedStreams)
                    {
                        openedStream.Close();
                    }
                    // On failure only the TempItemId folder is cleared, not the per-field folders
                    // under the article id.
                    Utils.File.DeleteTempFiles(
                             concept: message.Concept,
                             itemId: message.TempItemId);
                    throw ex;
                }
                return response;
            }
        }

        /// <summary>
        ///     Root Request for UpdateCommand
        /// </summary>
        [DataContract]
        public class Request : ArticleInfo, IRequest<Response>
        {
            /// <summary>
            ///     Gets or sets ConsoleType - Tipo de consola. Encuesta=1, Mesas=2, Usuario=3
            /// </summary>
            [DataMember]
            [Required]
            public RenlazaConsoleType _ConsoleType { get; set; }

            /// <summary>
            ///     Gets or sets Concept - El contexto del artículo que en otros apartados de la consola corresponde al cliente o
            ///     contacto. Item: 2
            /// </summary>
            [DataMember(Name = "concept")]
            public RelatedType Concept { get; set; }

            /// <summary>
            ///     Gets or sets ConsoleType - Tipo de consola
            /// </summary>
            [DataMember(Name = "consoleType")]
            [Required]
            public string ConsoleType { get; set; }

            /// <summary>
            ///     Gets or sets Additionals - Campos adicionales
            /// </summary>
            [DataMember(Name = "listAdditionalField")]
            [Required]
            public List<FieldData> ListAdditionalField { get; set; }

            /// <summary>
            ///     Gets or sets ModelName - Nombre del modelo
            /// </summary>
            [DataMember(Name = "modelName")]
            public string ModelName { get; set; }


            /// <summary>
            /// Gets or sets TempItemId - Identificador temporal para guardar los archivos asocidos al articulo
            /// </summary>
            [DataMember(Name = "tempItemId")]
            public int? TempItemId { get; set; }
        }

        /// <summary>
        ///     Root Response for UpdateCommand
        /// </summary>
        [DataContract]
        public class Response
        {
            /// <summary>
            ///     Gets or sets Result - Resultado de la operación.
            /// </summary>
            [DataMember(Name = "result")]
            public bool Result { get; set; }
        }
    }
}

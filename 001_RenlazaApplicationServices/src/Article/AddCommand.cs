/*
 * Creates an article from a request and attaches files uploaded earlier into temporary folders.
 * For each file-attachment field defined for the article's type and state, the handler opens the
 * first file in that field's temp folder and sets its stream on the field before the article
 * service stores the article. The new id goes into the response and the streams are closed. The
 * temp files are then saved against that id and their folders deleted.
 */
using System;
using System.IO;
using System.Collections.Generic;

using MediatR;
using Renlaza.Common.Util;
using System.Runtime.Serialization;
using Renlaza.Common.Security;

using Renlaza.ASMS.Business;
using Renlaza.ASMS.Entities;
using Renlaza.ASS.Interfaces;
using Renlaza.Application.Services.Entities;
using Renlaza.Application.Services.Utils;
using static Renlaza.Application.Services.Utils.Generic;
using FileInfo = System.IO.FileInfo;

namespace Renlaza.Application.Services.Article
{
    public static class AddCommand
    {

        public class Handler : IRequestHandler<Request, Response>
        {
            public Response Handle(Request message)
            {
                var response = new Response();
                var serviceArticle = Factory.Resolve<IArticle>();
                var serviceField = Factory.Resolve<Renlaza.ASMS.Interfaces.IFields>();
                var listAdditionalFields = new List<FieldDataInfo>();
                var articleInfo = ConstructObject.ConstructArticle(message);

                var listField = ConstructList.ConstructListAdditionalFields(message.ListAdditionalField);

                // TypeId and StateId must have values, since .Value is read on both. Only
                // file-attachment definitions are kept, and this filtered list also drives the
                // per-field cleanup at the end.
                listAdditionalFields = serviceField.ListDatabyModel(RenlazaType.Article, message.TypeId.Value, message.StateId.Value, message._ConsoleType);
                listAdditionalFields = listAdditionalFields.FindAll((x) => x.FieldType.Equals(FieldType.FilesAttach));
                Stream fileStream = null;
                // The streams must stay open until serviceArticle.Add has read them. The finally
                // block closes every one, whether or not the add succeeds.
                var openStreams = new List<Stream>();
                try
                {
                if (listAdditionalFields.Count > 0)
                {
                    string path = string.Empty;

                    foreach (var additionalField in listAdditionalFields)
                    {
                        // Example: TempItemId 42 and FieldId 7 give
                        // PathToFileAdditionals\Article\42\AdditionalField\7\. Without that folder
                        // the field keeps the value that came with the request.
                        path = Utils.File.PathToFileAdditionals + "\\" + RelatedType.Article.ToString() + "\\" + message.TempItemId.ToString() + "\\AdditionalField\\" + additionalField.FieldId.ToString() + "\\";
                        if (Directory.Exists(path))
                        {
                            DirectoryInfo dirInfo = new DirectoryInfo(path);
                            FileInfo[] fileList = dirInfo.GetFiles();

                            // Only the first file from GetFiles is attached; other files in the
                            // folder are not read.
                            if(fileList.Length > 0)
                            {
                                listField.Remove(additionalField);
                                additionalField.StringValue = fileList[0].Name;
                                fileStream = fileList[0].OpenRead();
                                openStreams.Add(fileStream);
                                additionalField.InputStream = fileStream;
                                listField.Add(additionalField);
                            }
                        }
                    }
                }

                articleInfo.Additionals.AddRange(listField);

                // The service sets articleInfo.Id, and both the response and the temp-file save
                // rely on it.
                serviceArticle.Add(articleInfo);

                response.Id = articleInfo.Id;
                }
                finally
                {
                    foreach (var openStream in openStreams)
                    {
                        openStream.Close();
                    }
                }

                string name = string.Empty;


                // This is reached only if the add succeeded, because an exception skips everything
                // after the finally block. TempItemId must have a value here as well.
                Utils.File.SaveTempFiles(name, UploadType.File, null, response.Id, ASMS.Entities.Generic.GetCurrentUser().Value, RenlazaType.Article, RelatedType.Article, message.TempItemId.Value, true);



                Utils.File.DeleteTempFiles(message.Concept, message.TempItemId);

                // Each attachment field has its own temp folder, which is deleted by field id in
                // addition to the item-level folder removed above.
                if(listAdditionalFields.Count>0)
                {
                    foreach (var field in listAdditionalFields)
                    {
                        Utils.File.DeleteTempFiles(message.Concept, null, field.FieldId);
                    }
                }

                return response;

            }
        }

        [DataContract]
        public class Request : ArticleInfo, IRequest<Response>
        {

            [DataMember]
            [Required]
            public RenlazaConsoleType _ConsoleType { get; set; }

            [DataMember(Name = "concept")]
            public Utils.Generic.RelatedType Concept { get; set; }

            [DataMember(Name = "consoleType")]
            [Required]
            public string ConsoleType { get; set; }

            [DataMember(Name = "listAdditionalField")]
            [Required]
            public List<FieldData> ListAdditionalField { get; set; }

            [DataMember(Name = "modelName")]
            public string ModelName { get; set; }

            [DataMember(Name = "tempItemId")]
            public int? TempItemId { get; set; }

        }


        [DataContract]
        public class Response
        {

            [DataMember(Name = "id")]
            public int Id { get; set; }
        }
    }
}

using Renlaza.ASDK.Entities;
using Renlaza.ASMS.Business;
using Renlaza.ASMS.Entities;
using Renlaza.CMDB.Entities;
using Renlaza.CMDB.Interfaces;
using Renlaza.Common.Entities;
using Renlaza.Common.Util;
using MediatR;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using FileInfo = System.IO.FileInfo;

namespace Renlaza.Application.Services.Ci
{
	/// <summary>
	/// Add Command agregate CI
	/// </summary>
    public static class AddCommand
	{
		#region Command
		/// <summary>
		/// Add Request agregate CI
		/// </summary>
		[DataContract]
        public class Request : Renlaza.Application.Services.Entities.CiInfoAdd, IRequest<Response>
		{
            /// <summary>
            /// Concept  Data CI
            /// </summary>
            [DataMember(Name = "concept")]
            public Renlaza.Application.Services.Utils.Generic.RelatedType Concept { get; set; }
            /// <summary>
            /// ConsoleType  Data CI
            /// </summary>
            [DataMember(Name = "consoleType")]
            [Required]
            public string ConsoleType { get; set; }

            /// <summary>
            /// AdditionalField Data CI
            /// </summary>
            [DataMember(Name = "listAdditionalField")]
            [Required]
            public List<Application.Services.Entities.FieldData> ListAdditionalField { get; set; }
            
            /// <summary>
            /// Location  Data CI
            /// </summary>
            [DataMember(Name = "location")]
            public Renlaza.Application.Services.Entities.LocationData Location { get; set; }

					
            /// <summary>
            /// ProjectId Data CI
            /// </summary>
            [DataMember(Name = "projectId")]
            public int ProjectId { get; set; }

            /// <summary>
            /// Temp Item CI
            /// </summary>
            [DataMember(Name = "tempItemId")]
            public int? TempItemId { get; set; }

            /// <summary>
            /// Variable para capturar el tipo de la consola que viene en request. 
            /// </summary>
            public RenlazaConsoleType _ConsoleType { get; set; }
		}
		#endregion Command
			#region Handler
            /// <summary>
            /// Class Handler
            /// </summary>
            public class Handler : IRequestHandler<Request, Response>
            {
				#region Instances Services

                #endregion Instances Services
                 /// <summary>
		         /// Handle agregate CI
		         /// </summary>
		         public Response Handle(Request message)
                 {
					// Id stays 0 in the response unless CI.Add returns and requestInfo.Id is then
					// copied into it.
					var data = new Response();

					var CI = Factory.Resolve<ICI>();
                    List<FieldDataInfo> listFieldFiles = null;                    
                    List<FieldDataInfo> listFieldFilesType10 = new List<FieldDataInfo>();
                    CIInfo requestInfo = null;

					
                    
                    try
					{
						// The CI entity is built before the additional fields so that the file
						// fields found below can be appended to its Additionals list.
						requestInfo = Application.Services.Utils.ConstructObject.ConstructCi(message);
                        //Crear lista de FieldDataInfo a partir de la lista de campos recibida del RequestInfo
                        listFieldFiles = Application.Services.Utils.ConstructList.ConstructListAdditionalFields(message.ListAdditionalField, message.Concept,message.TempItemId);

                        //Bloque para validar la existencia de campos tipo archivo desde temporal
                        Stream streamAttachment = null;
                        List<Stream> streamAttachments = new List<Stream>();
                        if (listFieldFiles.Count > 0)
                        {
                            // Only fields of type File get a stored attachment; the other
                            // additional fields pass through unchanged.
                            listFieldFilesType10 = listFieldFiles.FindAll(x => x.FieldType.Equals(FieldType.File));

                            if (listFieldFilesType10.Count > 0)
                            {
                                string path = string.Empty;
                                foreach (FieldDataInfo fileField in listFieldFilesType10)
                                {
                                    // Each file field keeps its upload under
                                    // PathToFileAdditionals\Concept\TempItemId\AdditionalField\FieldId\,
                                    // so a field with no folder here has no upload.
                                    path = Application.Services.Utils.File.PathToFileAdditionals + "\\"+ message.Concept.ToString() + "\\" + message.TempItemId + "\\" + "AdditionalField" + "\\" + fileField.FieldId + "\\";

                                    //valida si el campo tiene archivo 

                                    if (Directory.Exists(path))
                                    {
                                        DirectoryInfo di = new DirectoryInfo(path);
                                        FileInfo[] s = di.GetFiles();

                                        // Only the first file in the folder is used, and its name
                                        // becomes the field's string value.
                                        if (s.Length > 0)
                                        {
                                            // The field is removed and added back after it is
                                            // updated, so it now sits at the end of the list.
                                            listFieldFiles.Remove(fileField);
                                            fileField.StringValue = s[0].Name;
                                            // Every opened stream is also kept in
                                            // streamAttachments, so all of them are closed.
                                            streamAttachment = s[0].OpenRead();
                                            streamAttachments.Add(streamAttachment);
                                            fileField.InputStream = streamAttachment;
                                            listFieldFiles.Add(fileField);
                                        }
                                    }
                                }
                            }
                        }

                        // The file fields already carry their open streams at this point, so
                        // CI.Add can read the attachment contents.
                        requestInfo.Additionals.AddRange(listFieldFiles);

						// This call stores the CI and its additional fields; requestInfo.Id is
						// read next as the new item's id.
						CI.Add(requestInfo, message.ProjectId);

						data.Id = requestInfo.Id;

                        // This close runs only when Add succeeds; the catch below does not close
                        // the stream.
                        foreach (Stream openedStream in streamAttachments)
                        {
                            openedStream.Close();
                        }


                        ///Lógica para mover los archivos del temporal a la carpeta definitiva

                        var tempFolder = string.Empty;
                        // The cast to int throws if TempItemId is null, and the catch then runs
                        // the temp cleanup.
                        Application.Services.Utils.File.SaveTempFiles(tempFolder, Utils.Generic.UploadType.CI, null, data.Id, Renlaza.ASMS.Entities.Generic.GetCurrentUser().Value, requestInfo.Type, Application.Services.Utils.Generic.RelatedType.Ci, (int)message.TempItemId, true);


                        //archivos del AdditionalField
                        Application.Services.Utils.File.DeleteTempFiles(message.Concept, message.TempItemId);

                        // The temp folder of each file field is cleared too, by FieldId, with no
                        // TempItemId given.
                        if (listFieldFilesType10.Count > 0)
                        {
                            foreach (FieldDataInfo fileField in listFieldFilesType10)
                            {
                                Application.Services.Utils.File.DeleteTempFiles(message.Concept, null, fileField.FieldId);
                            }
                        }
                    }
					catch (Exception ex)
					{
                        //Limpiamos la carpeta del tempItemId cuando se presenta una excepcion al adicionar
                        Application.Services.Utils.File.DeleteTempFiles(message.Concept, message.TempItemId);
						// "throw ex" rethrows the same exception object after the temp folder has
						// been cleared.
						throw ex;
                    }

                    return data;
				}
			}
			#endregion Handler
        /// <summary>
		/// Response with the information of the operation
		/// </summary>
		[DataContract]
		public class Response
		{
		/// <summary>
		/// Result Data Id
		/// </summary>
		[DataMember(Name = "id")]
		public int Id { get; set; }

		}
    }
}

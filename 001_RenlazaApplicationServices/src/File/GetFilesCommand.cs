/*
 * Lists file metadata and sizes for an item. With a positive id it asks the file business and, for
 * the customer console, keeps only public files. Otherwise it scans the folders AddFile writes to:
 * the public True\ and private False\ subfolders for Case uploads, or the additional-field folder.
 * It builds a size array whose order matches the file list. Both are then passed to ConstructList
 * to form the response.
 */
namespace Renlaza.Application.Services.File
{
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Runtime.Serialization;

    using MediatR;

    using Renlaza.Application.Services.Entities;
    using Renlaza.Application.Services.Utils;
    using Renlaza.ASMS.Interfaces;
    using Renlaza.Common.Entities;
    using ASMS.Business;
    using static Utils.Generic;
    using ASMS.Entities;

    /// <summary>
    /// Class Get files command.
    /// </summary>
    public static class GetFilesCommand
    {
        /// <summary>
        /// Gets the files.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <param name="size">The size.</param>
        /// <param name="isPublic">Whether the files are public.</param>
        /// <returns>The files.</returns>
        internal static List<DocumentInfo> GetFiles(string path, ref long[] size, bool isPublic = true)
        {
            // The size array is replaced only when the folder has files. An empty folder leaves
            // the caller's array as it was, often null. The index i keeps size[i] aligned with
            // output[i].
            List<DocumentInfo> output = new List<DocumentInfo>();
            DirectoryInfo directory = new DirectoryInfo(path);
            var files = directory.GetFiles();
            
            if (files.Length != 0)
            {
                size = new long[files.Length];
                int i = 0;

                foreach (System.IO.FileInfo f in files)
                {
                    output.Add(new DocumentInfo()
                    {
                        CreationDate = f.CreationTime,
                        Name = f.Name,
                        IsPublic = isPublic
                    });
                    size[i] = f.Length;
                    i++;
                }
            }

            return output;
        }

        /// <summary>
        /// Class handler.
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// The handle.
            /// </summary>
            /// <param name="message">The message.</param>
            /// <returns>The response.</returns>
            public Response Handle(Request message)
            {
                Response response = new Response();
                var filesBusiness = Factory.Resolve<IFiles>();

                List<DocumentInfo> dataFile = new List<DocumentInfo>();
                string path = string.Empty;
                long[] sizefileTemp = null;
                long[] sizefilePublic = null;
                long[] sizefilePrivate = null;

                // Stored files come from the business layer, and no sizes are collected, so every
                // size array stays null.
                if (message.Id > 0)
                {
                    switch (message.UploadType)
                    {
                        case UploadType.Case:
                            dataFile = filesBusiness.ListFilesInfo(message.Id, message.ItemType);
                            break;
                        // For a positive id, AdditionalField is rejected, and any other upload
                        // type not listed leaves the list empty.
                        case UploadType.AdditionalField:
                            throw new System.ArgumentException("InvalidUploadType");
                    }

                    // The customer console sees only public entries.
                    if ((message.Console == ASMS.Entities.RenlazaConsoleType.Customer))
                    {
                        dataFile = dataFile.FindAll(x => x.IsPublic.Equals(true));
                    }
                }
                else
                {
                    switch (message.UploadType)
                    {
                        case UploadType.Case:
                            // The visibility subfolders are named True\ and False\ because AddFile
                            // writes the isPublic bool into the path.
                            path = Utils.File.PathToFile + message.Concept + "\\" + message.Id + "\\";
                            if (System.IO.Directory.Exists(path))
                            {
                                if (System.IO.Directory.Exists(path + "True\\"))
                                {
                                    // Public files are read first so that their sizes come first
                                    // in the combined array.
                                    dataFile = GetFilesCommand.GetFiles(path + "True\\", ref sizefilePublic);
                                    sizefileTemp = sizefilePublic;                                    
                                }

                                if (System.IO.Directory.Exists(path + "False\\"))
                                {
                                    if (dataFile.Count > 0)
                                    {
                                        // A non-empty list here implies the public listing found
                                        // files, so sizefilePublic is set. The ?? covers an empty
                                        // private folder. For example, two public files and one
                                        // private file give sizes [p1, p2, q1].
                                        dataFile.AddRange(GetFilesCommand.GetFiles(path + "False\\", ref sizefilePrivate, false));
                                        sizefileTemp = sizefilePublic.Concat(sizefilePrivate ?? new long[0]).ToArray();
                                    }
                                    else
                                    {
                                        dataFile = GetFilesCommand.GetFiles(path + "False\\", ref sizefilePrivate, false);
                                        sizefileTemp = sizefilePrivate;
                                    }
                                }
                            }
                            break;
                        case UploadType.AdditionalField:
                            // This path matches the one AddFile builds for AdditionalField
                            // uploads.
                            path = Utils.File.PathToFileAdditionals + "\\" + message.Concept + "\\" + message.Id + "\\AdditionalField\\" + message.AdditionalFieldId + "\\";
                            if (System.IO.Directory.Exists(path))
                            {
                                dataFile = GetFilesCommand.GetFiles(path, ref sizefileTemp);
                            }
                            break;
                    }
                }

                response.Data = ConstructList.ConstructListFile(dataFile, sizefileTemp);
                response.Count = response.Data.Count;
                return response;
            }
        }

        /// <summary>
        /// Class request.
        /// </summary>
        [DataContract]
        public class Request : IRequest<Response>
        {
            /// <summary>
            /// Gets or sets the id.
            /// </summary>
            public int Id { get; set; }

            /// <summary>
            /// Gets or sets the console type.
            /// </summary>
            public ASMS.Entities.RenlazaConsoleType Console { get; set; }

            /// <summary>
            /// Gets or sets the id.
            /// </summary>
            [DataMember]
            public int? AdditionalFieldId { get; set; }

            /// <summary>
            /// Gets or sets the concept.
            /// </summary>
            public RelatedType Concept { get; set; }

            /// <summary>
            /// Gets or sets the item type.
            /// </summary>
            public RenlazaType ItemType { get; set; }

            /// <summary>
            /// Obtiene o establece el valor del tipo de carga.
            /// </summary>
            [DataMember]
            public UploadType UploadType { get; set; }
        }

        /// <summary>
        /// Class response.
        /// </summary>
        public class Response : ListDataInfo<Entities.FileInfo>
        {
        }
    }
}

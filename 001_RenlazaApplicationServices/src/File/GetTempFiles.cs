using Renlaza.Application.Services.Utils;
using static Renlaza.Application.Services.Utils.Generic;
using Renlaza.ASMS.Entities;
using System;
using System.IO;
using FileInfo = System.IO.FileInfo;

namespace Renlaza.Application.Services.File
{
    /// <summary>
    /// Class GetTempFiles.
    /// </summary>
    public class GetTempFiles
    {
        /// <summary>
        /// Gets a temporal file.
        /// </summary>
        /// <param name="message">Input data.</param>
        /// <returns>Response data.</returns>
        public static Stream GetTempFile(Request message)
        {
            // Upload types other than Case and AdditionalField leave path empty, which ends in the
            // DirectoryDoesNotExist error below.
            string path = string.Empty;

            switch (message.UploadType)
            {
                case UploadType.Case:
                    path = Utils.File.PathToFile + message.Concept + "\\" + message.ItemId + "\\";
                    // The public True folder is used when the file exists there. Otherwise False
                    // is used without checking that the file exists in it.
                    path += System.IO.File.Exists(path + "True\\" + message.FileName) ? "True\\" : "False\\";
                    break;
                case UploadType.AdditionalField:
                    path = Utils.File.PathToFileAdditionals + "\\" + message.Concept + "\\" + message.ItemId + "\\AdditionalField\\" + message.AdditionalFieldId + "\\";
                    break;
            }

            // Starts as an empty MemoryStream, so a name that matches no file shows up as length
            // 0.
            var stream = (Stream)new MemoryStream();

            if (System.IO.Directory.Exists(path))
            {
                DirectoryInfo directory = new DirectoryInfo(path);
                var files = directory.GetFiles();

                if (files.Length != 0 && System.IO.Directory.Exists(path))
                {
                    foreach (FileInfo f in files)
                    {
                        if (f.Name.Equals(message.FileName))
                        {
                            stream = f.OpenRead();
                        }
                    }

                    // A missing file and a zero-length file both raise FileDoesNotExist. A folder
                    // with no files skips this check and returns the empty stream.
                    if (stream.Length.Equals(0))
                        throw new ArgumentException("FileDoesNotExist");
                }
            }
            else
            {
                throw new ArgumentException("DirectoryDoesNotExist");
            }

            // When a file matched, this is an open file stream, and the caller must close it.
            return stream;
        }

        /// <summary>
        /// Class request.
        /// </summary>
        public class Request
        {
            /// <summary>
            /// Gets or sets the name.
            /// </summary>
            /// <value>The name.</value>
            public string FileName { get; set; }

            /// <summary>
            /// Gets or sets the item id.
            /// </summary>
            /// <value>The identifier.</value>
            public int ItemId { get; set; }

            /// <summary>
            /// Gets or sets the id.
            /// </summary>
            /// <value>The identifier.</value>
            public int? AdditionalFieldId { get; set; }

            /// <summary>
            /// Gets or sets the concept.
            /// </summary>
            /// <value>The concept.</value>
            public RelatedType Concept { get; set; }

            /// <summary>
            /// Gets or sets the item type.
            /// </summary>
            /// <value>The item type.</value>
            public RenlazaType ItemType { get; set; }

            /// <summary>
            /// Obtiene o establece el valor del tipo de carga.
            /// </summary>
            public UploadType UploadType { get; set; }
        }
    }
}

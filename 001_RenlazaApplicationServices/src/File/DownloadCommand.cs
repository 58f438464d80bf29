namespace Renlaza.Application.Services.File
{
    using System.IO;
    using System.Runtime.Serialization;
    using Renlaza.ASMS.Interfaces;
    using Renlaza.ASMS.Business;

    /// <summary>
    /// Class download command.
    /// </summary>
    public class DownloadCommand
    {
        /// <summary>
        /// Gets a file.
        /// </summary>
        /// <param name="id">Input id.</param>
        /// <returns>Response data.</returns>
        public static Response GetFile(int id)
        {
            var response = new Response();
            var data = new MemoryStream();

            var filesbusinnes = Factory.Resolve<IFiles>();

            // When no file info exists for id, nothing is downloaded. The response then carries an
            // empty stream and a null FileName.
            var info = filesbusinnes.GetFileInfo(id);
            if (info != null)
            {
                filesbusinnes.DownloadFile(id, data);
                // Rewinds after DownloadFile has written into the stream, so the reader starts at
                // the first byte.
                data.Position = 0;
            }

            response.Data = data;
            response.FileName = info != null ? info.Name : null;

            return response;
        }

        /// <summary>
        /// Class download response.
        /// </summary>
        [DataContract]
        public class Response
        {
            /// <summary>
            /// Gets or sets the data.
            /// </summary>
            [DataMember(Name = "data")]
            public Stream Data { get; set; }

            /// <summary>
            /// Gets or sets the file name.
            /// </summary>
            [DataMember(Name = "fileName")]
            public string FileName { get; set; }
        }
    }
}

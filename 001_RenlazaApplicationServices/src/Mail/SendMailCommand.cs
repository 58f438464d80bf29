/*
 * Sends an email with optional attachments. The receiver comes from the request or, when absent,
 * from the stored user's address. Each uploaded file within the configured size limit is written
 * to a folder per identity and receiver, reopened as a read stream and attached. The mail goes out
 * through the IMail service; afterwards, or on any error, the finally block closes those streams
 * and deletes the written files. IsInsideFolder checks both the receiver folder and each file name
 * so that neither resolves outside its parent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using static Renlaza.Application.Services.Utils.Generic;
using Renlaza.ASMS.Business;
using Renlaza.ASMS.Entities;
using Renlaza.ASMS.Interfaces;
using Renlaza.Common.Entities;
using Renlaza.Common.Security;
using Renlaza.Common.Util;

namespace Renlaza.Application.Services.Mail
{
    /// <summary>
    /// Comando para crear las operaciones de mail
    /// </summary>
    public static class SendMailCommand
    {
        /// <summary>
        /// Permite enviar un mensaje
        /// </summary>
        /// <param name="message">Mensaje solicitado</param>
        /// <param name="request">Archivos adjuntos</param>
        public static Response SendMail(Request message, System.Threading.Tasks.Task<Utils.File.RequestFileData> request)
        {
            // The three services are resolved from Factory on each call.
            IUser serviceUser = Factory.Resolve<IUser>();
            IMail serviceMail = Factory.Resolve<IMail>();
            ISetting serviceSetting = Factory.Resolve<ISetting>();

            // Result starts false and is set true only after SendMail returns. An exception
            // instead propagates to the caller, and no response is returned.
            Response response = new Response { Result = false };
            UserInfo user = null;
            var mail = new MailInfo();

            // With no Receiver, UserId must have a value, since .Value on an empty int? throws
            // InvalidOperationException. If the user or its email is missing, the mail's Receiver
            // stays unset and no error is raised here.
            if (string.IsNullOrEmpty(message.Receiver))
            {
                user = serviceUser.GetObject(message.UserId.Value);
                if (user != null && user.Email != null)
                {
                    mail.Receiver = user.Email.Trim();
                }
            }
            else
            {
                // Trimming removes surrounding spaces, because the address is also used as a
                // folder name below.
                mail.Receiver = message.Receiver.Trim();
            }

            // FileMaxSize is read as text from the App settings. An empty or missing value stops
            // the send before any file is touched.
            var maxFileSize = serviceSetting.GetValue<string>("FileMaxSize", ApplicationCode.App, null, null);
            if (string.IsNullOrEmpty(maxFileSize))
            {
                throw new ArgumentException("InvalidValueMaxFileSize");
            }
            // The setting is in megabytes: a value of 10 becomes 10 * 1024 * 1024 = 10485760
            // bytes. The product is an int, so the setting must stay below 2048 to fit.
            var maxFileSizeBytes = Validator.Parse<int>(maxFileSize, "InvalidValueMaxFileSize") * 1024 * 1024;

            System.IO.FileInfo lastFile = null;
            System.IO.Stream streamPublic = null;
            // Every stream opened for an attachment is recorded here with its file, so the finally
            // block can close and delete it.
            var openedAttachments = new List<KeyValuePair<System.IO.Stream, System.IO.FileInfo>>();
            mail.Attachments = new List<MailAttachmentInfo>();

            try
            {
            // request.Result blocks until the upload task finishes. Each entry pairs a file name
            // with its content stream.
            foreach (var keyValue in request.Result.Files)
            {
                // Files over the limit are skipped without error and are simply not attached.
                if (keyValue.Value.Length <= maxFileSizeBytes)
                {
                    string path = string.Empty;
                    if (!System.IO.Directory.Exists(Utils.File.GetCurrent() + "\\TempFiles\\"))
                        System.IO.Directory.CreateDirectory(Utils.File.GetCurrent() + "\\TempFiles\\");

                    // Attachments are staged per identity and per receiver, for example
                    // <PathToFile>\Mail\15\<receiver>\.
                    var mailFolder = Utils.File.PathToFile + "\\Mail\\" + RenlazaPrincipal.Current.RenlazaIdentity.Id + "\\";
                    path = mailFolder + mail.Receiver + "\\";

                    // A receiver such as ..\..\x would resolve outside mailFolder, so it is
                    // rejected before any directory is created for it.
                    if (!IsInsideFolder(mailFolder, path))
                        throw new ArgumentException("InvalidReceiver");

                    if (!System.IO.Directory.Exists(path))
                        System.IO.Directory.CreateDirectory(path);

                    var pathToTransferFile = path + keyValue.Key;
                    // The uploaded file name gets the same check, so a name with ".." segments
                    // cannot land outside the receiver folder.
                    if (!IsInsideFolder(path, pathToTransferFile))
                        throw new ArgumentException("InvalidFileName");
                    var memoryStream = new System.IO.MemoryStream();
                    // The upload is buffered in memory and written in one call, replacing any file
                    // of the same name already in the folder.
                    keyValue.Value.CopyTo(memoryStream);
                    System.IO.File.WriteAllBytes(pathToTransferFile, memoryStream.ToArray());

                    var directory = new System.IO.DirectoryInfo(path);
                    // The folder is listed to find the file just written. The name match uses
                    // Equals, so it is exact and case-sensitive.
                    var files = directory.GetFiles();
                    lastFile = null;
                    var nameFile = string.Empty;
                    // Resetting these for each file keeps an earlier attachment's stream from
                    // being reused. When no file matches, an attachment with a null File and an
                    // empty name is still added.
                    streamPublic = null;
                    if (files.Length > 0)
                    {
                        foreach (var file in files)
                        {
                            var nameRequestFile = file.Name;

                            if (keyValue.Key.Equals(nameRequestFile))
                            {
                                lastFile = file;
                                nameFile = nameRequestFile;
                                streamPublic = file.OpenRead();
                                // The stream is recorded as soon as it is opened, so it is cleaned
                                // up even if a later file fails the checks and throws.
                                openedAttachments.Add(new KeyValuePair<System.IO.Stream, System.IO.FileInfo>(streamPublic, lastFile));
                                break;
                            }
                        }
                    }

                    var attachment = new MailAttachmentInfo
                    {
                        File = streamPublic,
                        Name = nameFile
                    };

                    mail.Attachments.Add(attachment);
                }
            }

            mail.Subject = message.Subject;
            mail.Body = message.Body;
            mail.Category = message.Category;
            mail.IsBodyHTML = message.IsBodyHTML;

            serviceMail.SendMail(mail, ApplicationCode.App, message.ProjectId);
            }
            finally
            {
                // This runs after SendMail, so the streams stay open while the mail is sent. It
                // handles the stream and file of every accepted attachment, also when an error occurs.
                foreach (var opened in openedAttachments)
                {
                    // Close comes before Delete because, on Windows, a file opened by OpenRead
                    // cannot be deleted while that stream is open.
                    opened.Key.Close();
                    opened.Value.Delete();
                }
            }

            response.Result = true;

            return response;
        }

        /// <summary>
        /// Same containment test as in the export command, but with a hard-coded backslash as the
        /// separator. Example: base C:\m\ and candidate C:\m\..\x\ resolve to C:\m\ and C:\x\, so
        /// the result is false.
        /// </summary>
        private static bool IsInsideFolder(string baseFolder, string candidate)
        {
            var basePath = System.IO.Path.GetFullPath(baseFolder);
            if (!basePath.EndsWith("\\"))
                basePath += "\\";
            return System.IO.Path.GetFullPath(candidate).StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Estructura de la respuesta
        /// </summary>
        [DataContract]
        public class Response
        {
            /// <summary>
            /// Resultado de la petición
            /// </summary>
            [DataMember(Name = "result")]
            public bool Result { get; set; }
        }

        /// <summary>
        /// Estructura de la solicitud
        /// </summary>
        public class Request
        {
            /// <summary>
            /// Cuerpo del mensaje
            /// </summary>
            public string Body { get; set; }

            /// <summary>
            /// Categoria del mensaje
            /// </summary>
            public string Category { get; set; }

            /// <summary>
            /// Is body html
            /// </summary>
            public bool IsBodyHTML { get; set; }

            /// <summary>
            /// Proyecto del mail
            /// </summary>
            public int? ProjectId { get; set; }

            /// <summary>
            /// Correo del receptor
            /// </summary>
            public string Receiver { get; set; }

            /// <summary>
            /// Subject del mensaje
            /// </summary>
            public string Subject { get; set; }

            /// <summary>
            /// Usuario no tiene correo
            /// </summary>
            public int? UserId { get; set; }
        }
    }
}

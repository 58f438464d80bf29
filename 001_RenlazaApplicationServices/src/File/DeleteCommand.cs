namespace Renlaza.Application.Services.File
{
    using Renlaza.ASMS.Business;
    using Renlaza.ASMS.Entities;
    using Renlaza.ASMS.Interfaces;
    using Renlaza.Common.Util;
    using MediatR;
    using System.IO;
    using System.Runtime.Serialization;

    /// <summary>
    /// The delete file commands.
    /// </summary>
    public static class DeleteCommand
    {
        /// <summary>
        /// Delete comand handler.
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Metodo resolver comando.
            /// </summary>
            /// <param name="message">The message.</param>
            /// <returns>
            /// The <see cref="Response"/>.
            /// </returns>
            public Response Handle(Request message)
            {
                Response response = new Response { Result = false };
                IFiles filesService = Factory.Resolve<IFiles>();
                // Without a file name the delete is by record: the files service decides using Id,
                // ItemId and _ItemType, and its result is returned unchanged.
                if (string.IsNullOrEmpty(message.FileName))
                {
                    response.Result = filesService.DeleteFile(message.Id, message.ItemId, message._ItemType);
                }
                else
                {
                    string file = string.Empty;

                    switch (message.UploadType)
                    {
                        case Services.Utils.Generic.UploadType.Attachment:
                            // Attachments live under PathToFile\<Concept>\ItemId\ followed by a
                            // True or False folder. Example: ItemId 7 and "a.pdf" give
                            // "...\7\True\a.pdf" if that file exists, otherwise
                            // "...\7\False\a.pdf". A null ItemId adds nothing between the
                            // separators.
                            file = Renlaza.Application.Services.Utils.File.PathToFile + message.Concept + "\\" + message.ItemId + "\\";
                            // The False folder is chosen without checking it. The existence test
                            // below then decides whether anything is deleted.
                            file += (File.Exists(file + "True\\" + message.FileName) ? "True\\" : "False\\") + message.FileName;
                            break;

                        case Services.Utils.Generic.UploadType.AdditionalField:
                            // Additional-field files use PathToFileAdditionals with a separator
                            // added before Concept, followed by
                            // ItemId\AdditionalField\AdditionalFieldId\FileName.
                            file = Renlaza.Application.Services.Utils.File.PathToFileAdditionals + "\\" + message.Concept + "\\" + message.ItemId + "\\AdditionalField\\" + message.AdditionalFieldId + "\\" + message.FileName;
                            break;

                        // Other upload types leave the path unset, so nothing is deleted and
                        // Result stays false.
                        default:
                            break;
                    }

                    // Only a bare file name is accepted. A name with any directory part, such as
                    // "..\x.pdf", differs from its GetFileName result and is refused. A missing
                    // file also yields false rather than an exception.
                    if(System.IO.Path.GetFileName(message.FileName) == message.FileName && File.Exists(file)){
                        File.Delete(file);
                        response.Result = true;
                    }
                }

                return response;
            }
        }

        /// <summary>
        /// Petición de eliminación del archivo.
        /// </summary>
        [DataContract]
        public class Request : IRequest<Response>
        {
           /// <summary>
            /// Gets or sets the type of the item.
            /// </summary>
            /// <value>
            /// The type of the item.
            /// </value>
            public RenlazaType _ItemType { get; set; }

            /// <summary>
            /// Gets or sets el campo adicional.
            /// </summary>
            [DataMember(Name = "additionalFieldId")]
            public int? AdditionalFieldId { get; set; }

            /// <summary>
            /// Gets or sets el concepto relacionado.
            /// </summary>
            public Renlaza.Application.Services.Utils.Generic.RelatedType Concept { get; set; }

             /// <summary>
            /// Gets or sets el archivo.
            /// </summary>
            [DataMember(Name = "fileName")]
            public string FileName { get; set; }

            /// <summary>
            /// Gets or sets el id del request.
            /// </summary>
            [DataMember(Name = "id")]
            [Required]
            public int Id { get; set; }

            /// <summary>
            /// Gets or sets el id del item.
            /// </summary>
            [DataMember(Name = "itemId")]
            public int? ItemId { get; set; }

            /// <summary>
            /// Gets or sets the item type.
            /// </summary>
            [DataMember(Name = "itemType")]
            public string ItemType { get; set; }

            /// <summary>
            /// Gets or sets el tipo de carga.
            /// </summary>
            public Renlaza.Application.Services.Utils.Generic.UploadType UploadType { get; set; }
        }

        /// <summary>
        /// Respuesta de la eliminación.
        /// </summary>
        [DataContract]
        public class Response
        {
            /// <summary>
            /// Gets or sets el resultado de la eliminación.
            /// </summary>
            [DataMember(Name = "result")]
            public bool Result { get; set; }
        }
    }
}

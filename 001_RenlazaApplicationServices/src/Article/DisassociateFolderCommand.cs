using System.Collections.Generic;
using System.Runtime.Serialization;
using Renlaza.ASMS.Business;
using Renlaza.ASMS.Entities;
using Renlaza.Common.Util;
using MediatR;

namespace Renlaza.Application.Services.Article
{
    /// <summary>
    ///     Quita la asociación de un artículo a un(os) folder(s).
    /// </summary>
    public static class DisassociateFolderCommand
    {
        /// <summary>
        ///  Clase manejadora de DisassociateFolderCommand
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            ///     Quita la asociación de un artículo a un(os) folder(s).
            /// </summary>
            /// <param name="message">
            ///     <![CDATA[
            ///     Ejemplo:
            ///
            ///       {
            ///	     "id": 6,
            ///	     "folders": [
            ///            {
            ///			  "folderId": 218
            ///            },
            ///            {
            ///			  "folderId": 223
            ///            }
            ///        ]
            ///      }
            ///      ]]>
            /// </param>
            /// <returns></returns>
            public Response Handle(Request message)
            {
                var response = new Response {Result = false};
                var bl = Factory.Resolve<Renlaza.ASMS.Interfaces.IFolders>();

                // Folders must not be null. An empty list skips the loop and still reports
                // success.
                if (message.Folders.Count > 0)
                {
                    foreach (var item in message.Folders)
                    {
                        // One call per folder. A failure partway leaves the earlier links already
                        // removed.
                        bl.DeleteItem(item.FolderId, RenlazaType.Article, message.Id);
                    }
                }

                // True even when the list was empty and nothing was unlinked.
                response.Result = true;
                return response;
            }
        }

        /// <summary>
        ///     DisassociateFolderCommand Request
        /// </summary>
        [DataContract]
        public class Request : IRequest<Response>
        {
            /// <summary>
            /// Gets or sets Folders - Lista de identificadores de folders
            /// </summary>
            [DataMember(Name = "folders")]
            [Required]
            public List<Folder> Folders { get; set; }
            
            /// <summary>
            ///     Gets or sets Id - Identificador del artículo.
            /// </summary>
            [DataMember]
            [Required]
            public int Id { get; set; }
        }

        /// <summary>
        ///     Response for DisassociateFolderCommand
        /// </summary>
        [DataContract]
        public class Response
        {
            /// <summary>
            ///     Gets or sets Result - Resultado de la operación.
            /// </summary>
            [DataMember(Name="result")]
            public bool Result { get; set; }
        }

        /// <summary>
        /// Clase de DisassociateFolderCommand
        /// </summary>
        [DataContract]
        public class Folder
        {
            /// <summary>
            /// Gets or set FolderId - Identificador del folder.
            /// </summary>
            [DataMember(Name = "folderId")]
            public int FolderId { get; set; }
        }
    }
}

using System.Collections.Generic;
using System.Runtime.Serialization;
using Renlaza.ASMS.Business;
using Renlaza.ASMS.Entities;
using Renlaza.Common.Util;
using MediatR;

namespace Renlaza.Application.Services.Article
{
    /// <summary>
    ///     Asocia un artículo a un(os) folder(s).
    /// </summary>
    public static class AssociateFolderCommand
    {
        /// <summary>
        /// Clase Handle de AssociateFolderCommand
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Asocia un artículo a un(os) folder(s).
            /// </summary>
            /// <param name="message">
            ///     <![CDATA[
            ///     {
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
                var response = new Response { Result = false };
                var bl = Factory.Resolve<Renlaza.ASMS.Interfaces.IFolders>();

                // Folders must not be null. The Count check only skips the loop when the list is
                // empty; a null list still throws.
                if (message.Folders.Count > 0)
                {
                    foreach (var item in message.Folders)
                    {
                        // One call per folder with no shared transaction here. A failure partway
                        // keeps the links already added, and a repeated folderId is sent twice.
                        bl.AddItem(item.FolderId, RenlazaType.Article, message.Id);
                    }
                }

                // True even when the list was empty and nothing was linked.
                response.Result = true;
                return response;
            }
        }

        /// <summary>
        ///     Root Request for AssociateFolderCommand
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
            /// Gets or sets Id - Identificador del artículo
            /// </summary>
            [DataMember(Name = "id")]
            [Required]
            public int Id { get; set; }
        }

        /// <summary>
        ///     Root Response for AssociateFolderCommand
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


        [DataContract]
        /// <summary>
        /// Folder de AssociateFolderCommand
        /// </summary>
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

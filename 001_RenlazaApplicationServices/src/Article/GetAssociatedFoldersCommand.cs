using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Renlaza.ASMS.Business;
using Renlaza.ASMS.Entities;
using Renlaza.Common.Util;
using Renlaza.Common.Entities;
using MediatR;

namespace Renlaza.Application.Services.Article
{
    /// <summary>
    ///     Lista los folders asociados a un artículo
    /// </summary>
    public static class GetAssociatedFoldersCommand
    {
        /// <summary>
        /// Clase Handle de GetAssociatedFoldersCommand
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            ///     Lista los folders asociados de un artículo.
            /// </summary>
            /// <param name="message">Request GetAssociatedFoldersCommand</param>
            /// <returns></returns>
            public Response Handle(Request message)
            {
                var response = new Response();
                var bl = Factory.Resolve<Renlaza.ASMS.Interfaces.IFolders>();

                List<ASMS.Entities.FolderInfo> info = null;

                // Lists the folders linked to this article within the given project. The false
                // flag is passed as is.
                info = bl.ListAllbyItem(message.Id, RenlazaType.Article, message.ProjectId, false);

                // The stored Id maps to FolderId and StatusId maps to StateId in the response.
                response.Data = info.Select(x => new FolderInfo
                {
                    Hierarchy = x.Hierarchy,
                    FolderId = x.Id,
                    ImageIndex = x.ImageIndex,
                    Name = x.Name,
                    ParentId = x.ParentId,
                    ProjectId = x.ProjectId,
                    StateId = x.StatusId,
                    StatusName = x.StatusName

                }).ToList();

                // Count is the number of folders returned, not a paged total.
                response.Count = info.Count;

                return response;
            }
        }

        /// <summary>
        ///     GetAssociatedFoldersCommand Request
        /// </summary>
        [DataContract]
        public class Request : IRequest<Response>
        {
            /// <summary>
            ///     Gets or sets Id - Identificador del artículo.
            /// </summary>
            [DataMember]
            [Required]
            public int Id { get; set; }

            /// <summary>
            ///     Gets or sets Id - Identificador del proyecto.
            /// </summary>
            [DataMember]
            [Required]
            public int ProjectId { get; set; }
        }

        /// <summary>
        ///     GetAssociatedFoldersCommand Response
        /// </summary>
        public class Response : ListDataInfo<FolderInfo>
        {
        }

        /// <summary>
        /// Clase FolderInfo de GetAssociatedFoldersCommand
        /// </summary>
        [DataContract]
        public class FolderInfo
        {
            /// <summary>
            /// Gets or set Hierarchy - Jerarquía del folder.
            /// </summary>
            [DataMember(Name = "hierarchy")]
            public string Hierarchy { get; set; }

            /// <summary>
            /// Gets or set FolderId - Identificador del folder.
            /// </summary>
            [DataMember(Name = "folderId")]
            public int FolderId { get; set; }

            /// <summary>
            /// Gets or set ImageIndex - Índice de la imagen para el folder.
            /// </summary>
            [DataMember(Name = "imageIndex")]
            public int? ImageIndex { get; set; }

            /// <summary>
            /// Gets or set Name - Nombre del folder.
            /// </summary>
            [DataMember(Name = "name")]
            public string Name { get; set; }

            /// <summary>
            /// Gets or set ParentId - Identificador del folder padre.
            /// </summary>
            [DataMember(Name = "parentId")]
            public int? ParentId { get; set; }

            /// <summary>
            /// Gets or set ProjectId - Identificador del proyecto al que pertenece el folder.
            /// </summary>
            [DataMember(Name = "projectId")]
            public int? ProjectId { get; set; }

            /// <summary>
            /// Gets or set StateId - Identificador del estado del folder.
            /// </summary>
            [DataMember(Name = "stateId")]
            public int? StateId { get; set; }

            /// <summary>
            /// Gets or set StatusName - Nombre del estado del folder.
            /// </summary>
            [DataMember(Name = "statusName")]
            public string StatusName { get; set; }
        }
    }
}

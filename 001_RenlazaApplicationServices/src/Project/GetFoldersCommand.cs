using Renlaza.ASMS.Entities;
using Renlaza.Common.Entities;
using Renlaza.Common.Util;
using MediatR;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Renlaza.Application.Services.Project
{
    /// <summary>
    /// Comando para obtener las carpetas de un proyecto
    /// </summary>
    public static class GetFoldersCommand
    {
        /// <summary>
        /// Handler encargado de Obtener las carpetas de un proyecto
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Obtener las carpetas de un proyecto
            /// </summary>
            /// <param name="message">Parametros</param>
            /// <returns>Carpetas</returns>
            public Response Handle(Request message)
            {
                var result = new Response();

                var bizFolders = ASMS.Business.Factory.Resolve<ASMS.Interfaces.IFolders>();
                List<FolderInfo> folders = null;

                // A positive CategoryId takes precedence: ItemType is then ignored and the
                // children of that category within the project are listed. Zero or a negative
                // value falls through.
                if (message.CategoryId > 0)
                {
                    folders = bizFolders.ListAllChildrenbyProject(message.CategoryId, message.Id);
                }
                else if (string.IsNullOrEmpty(message.ItemType))
                {
                    // A null or empty ItemType lists every folder of the project.
                    folders = bizFolders.ListAllbyProject(message.Id);
                }
                else
                {
                    // ItemType must parse as a RenlazaType member. The second argument names the
                    // field for the validator.
                    RenlazaType ItemType = Validator.ParseEnum<RenlazaType>(message.ItemType, "ItemType");
                    folders = bizFolders.ListAllbyProjectandType(message.Id, ItemType);
                }

                // With no folders, the response is returned as constructed, and Data and Count are
                // left unset.
                if (folders.Count > 0)
                {
                    // Folders are sorted by Name before mapping. Id becomes FolderId and StatusId
                    // and StatusName become StateId and StateName.
                    result.Data = folders.OrderBy(x => x.Name).Select(x => new Application.Services.Entities.FolderInfo()
                    {
                        Hierarchy = x.Hierarchy,
                        FolderId = x.Id,
                        ImageIndex = x.ImageIndex,
                        Name = x.Name,
                        ParentId = x.ParentId,
                        ProjectId = x.ProjectId,
                        StateId = x.StatusId,
                        StateName = x.StatusName
                    }).ToList();

                    result.Count = folders.Count;
                }
                return result;
            }
        }

        /// <summary>
        /// Parametros para Obtener las carpetas de un proyecto
        /// </summary>
        [DataContract]
        public class Request : IRequest<Response>
        {
            /// <summary>
            /// Identificador del proyecto
            /// </summary>
            [DataMember]
            [Required]
            public int Id { get; set; }

            /// <summary>
            /// ItemType
            /// </summary>
            [DataMember]
            public string ItemType { get; set; }

            /// <summary>
            /// Id
            /// </summary>
            [DataMember]
            public int CategoryId { get; set; }
        }

        /// <summary>
        /// Response para obtener carpetas
        /// </summary>
        public class Response : ListDataInfo<Application.Services.Entities.FolderInfo>
        {

        }

    }
}

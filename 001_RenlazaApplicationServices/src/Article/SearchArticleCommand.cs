namespace Renlaza.Application.Services.Article
{
    #region Using

    using System;
    using System.Runtime.Serialization;
    using System.Collections.Generic;
    using System.Linq;
    using Renlaza.ASMS.Business;
    using Renlaza.ASMS.Entities;
    using Renlaza.Common.Entities;
    using Renlaza.Common.Util;


    using MediatR;
    using Renlaza.ASS.Interfaces;
    using Renlaza.Application.Services.Utils;
    #endregion

    /// <summary>
    /// Command para obtener listado de articulos filtrados y q no se puedan relacionar con el articulo 
    /// o cualquier otro elemento del itsm
    /// </summary>
    public static class SearchArticleCommand
    {
        /// <summary>
        /// La clase Handler
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Metodo que se encargar de ejecutar la logica del negocio
            /// </summary>
            /// <param name="message">objeto con la información de la solicitud</param>
            /// <returns>Response</returns>
            public Response Handle(Request message)
            {
                Response response = new Response();
                IArticle businessArticle = Factory.Resolve<IArticle>();
                List<Renlaza.ASS.Entities.ArticleInfo> listArticleInfo = null;
                // Switches on the enum _ItemType, which has no DataMember, so it is not read from
                // the request body; the caller must map the ItemType string to it.
                switch (message._ItemType)
                {
                    case RenlazaType.Article:

                        // For articles and CIs, RelationTypeId.Value throws
                        // InvalidOperationException when the relation type is missing.
                        listArticleInfo = businessArticle.SearchnoChild(message.Filter,
                                     message.ProjectId,
                                     message.ItemId,
                                     message.RelationTypeId.Value);
                        break;
                    case RenlazaType.CI:

                       listArticleInfo = businessArticle.SearchnoCI(message.Filter,
                                    message.ProjectId,
                                    message.ItemId,
                                    message.RelationTypeId.Value);
                        break;

                        case RenlazaType.Folder:
                           
                        // Folder search ignores RelationTypeId, so it may be null for this type
                        // only.
                        listArticleInfo = businessArticle.SearchnoFolder(message.Filter,
                                    message.ProjectId,
                                    message.ItemId
                                   );
                        break;
                    default:
                        // Any item type other than Article, CI or Folder is rejected before
                        // searching.
                        throw new ArgumentException("InvalidItemType");
                }
                // A null search result leaves Data unset and Count at its default.
                if (listArticleInfo != null)
                {
                    // Only Id and Title are copied, keeping the search response small.
                    response.Data = listArticleInfo.Select(x => new ShortArticleInfo() { Id = x.Id, Title = x.Title }).ToList();
                    response.Count = listArticleInfo.Count;
                }

                return response;
            }
        }

        /// <summary>
        /// Clase para almacenar la información de entrada
        /// </summary>
        [DataContract]
        public class Request : IRequest<Response>
        {
            /// <summary>
            /// Filtro a buscar
            /// </summary>
            [DataMember(Name = "filter")]
            [Required]
            public string Filter { get; set; }

            /// <summary>
            /// id del item al que se le agregara la relacion de articulos especificos o no
            /// </summary>
            [DataMember(Name = "itemId")]
            [Required]
            public int ItemId { get; set; }

            /// <summary>
            /// Tipo del item Articulo CI CaseSolution
            /// </summary>
            [DataMember(Name = "itemType")]
            [Required]
            public string ItemType { get; set; }

            /// <summary>
            /// Enumerado del item por el cual se realizara la relacion de articulos
            /// </summary>
            public RenlazaType _ItemType { get; set; }

            /// <summary>
            /// Id del proyecto donde se van a filtrar los articulos por padre
            /// </summary>
            [DataMember(Name = "projectId")]
            [Required]
            public int ProjectId { get; set; }

            /// <summary>
            /// id del articulo por el cual se filtraran los padres y los hijos por su relacion
            /// </summary>
            [DataMember(Name = "relationTypeId")]
            public int? RelationTypeId { get; set; }
        }
        /// <summary>
        /// Response del Servicio.
        /// </summary>
        public class Response : ListDataInfo<ShortArticleInfo> { }

        /// <summary>
        /// Información resumida del artículo encontrado.
        /// </summary>
        [DataContract]
        public class ShortArticleInfo
        {
            /// <summary>
            /// Id del articulo encontrado en el filtro
            /// </summary>
            [DataMember(Name = "id")]
            public int Id { get; set; }

            /// <summary>
            /// Nombre del articulo encontrado en el filtro
            /// </summary>
            [DataMember(Name = "title")]
            public string Title { get; set; }
        }
    }
}

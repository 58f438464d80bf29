using Renlaza.ASS.Entities;
using Renlaza.Common.Entities;
using Renlaza.Common.Util;
using MediatR;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Renlaza.Application.Services.User
{
    /// <summary>
    /// Comando para obtener los articulos sugeridos del usuario actual
    /// </summary>
    public static class ListArticlesCommand
    {
        /// <summary>
        /// Handler encargado de Obtener los articulos del usuario actual
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Obtener los articulos del usuario actual
            /// </summary>
            /// <param name="message">Parametros</param>
            /// <returns>Articulos</returns>
            public Response Handle(Request message)
            {
                Response result = new Response();

                var bizArticle = ASMS.Business.Factory.Resolve<ASS.Interfaces.IArticle>();

                List<ASS.Entities.ArticleInfo> articles = new List<ASS.Entities.ArticleInfo>();

                // The lists are always those of the signed-in user; the request carries no user
                // id. Value throws when there is no current user.
                int userId = ASMS.Entities.Generic.GetCurrentUser().Value;

                // _Filter upper-cases Filter, so "favoriteByUser" matches too. A null Filter throws
                // at ToUpper before any case is tried. The four-argument list methods take user,
                // project, an unused third slot and category, in that order, as in
                // Article.GetTopListCommand; the user filters pass only the user.
                switch (message._Filter)
                {
                    case "FAVORITEBYUSER":
                        articles = bizArticle.ListFavorites(userId);
                        break;
                    case "QUALIFIEDBYUSER":
                        articles = bizArticle.ListTopTenQualified(userId, null, null, null);
                        break;
                    case "LASTVISITEDBYUSER":
                        articles = bizArticle.ListLastTenAdded(userId, null, null, null);
                        break;
                    case "MOSTVISITEDBYUSER":
                        articles = bizArticle.ListTopTenMostVisited(userId, null, null, null);
                        break;
                    default:
                        throw new ArgumentException("InvalidFilter");
                }

                // Each article is built by ConstructObject.ConstructArticle, and Count is read
                // from the source list.
                result.Data = articles.Select(obj => Utils.ConstructObject.ConstructArticle(obj)).ToList();
                result.Count = articles.Count;
                return result;
            }
        }

        /// <summary>
        /// Parametros para Obtener los articulos del usuario actual
        /// </summary>
        [DataContract]
        public class Request : IRequest<Response>
        {
            /// <summary>
            /// Filtros: FAVORITEBYUSER | QUALIFIEDBYUSER | LASTVISITEDBYUSER | MOSTVISITEDBYUSER
            /// </summary>
            [DataMember(Name = "filter")]
            [Required]
            public string Filter { get; set; }

            /// <summary>
            /// Filtros: FAVORITEBYUSER | QUALIFIEDBYUSER | LASTVISITEDBYUSER | MOSTVISITEDBYUSER
            /// </summary>
            public string _Filter
            {
                get { return Filter.ToUpper(); }
                set { Filter = value; }
            }
        }

        /// <summary>
        /// Response para obtener articulos
        /// </summary>
        public class Response : ListDataInfo<Entities.ArticleInfo>
        {

        }
    }
}

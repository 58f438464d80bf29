/*
 * Returns a small ranked list of articles, such as the most visited, best rated, latest added or
 * favourites, scoped by category, project or user. The Filter string picks the ranking and scope,
 * matched without regard to case, and PrivacyId picks the family of business calls: 1 uses the
 * Public variants, 0 the plain ones. An empty Filter or any other PrivacyId skips every lookup and
 * yields an empty list. Each article found is converted with ConstructObject.ConstructArticle
 * before being returned with its count.
 */
namespace Renlaza.Application.Services.Article
{
    #region Using

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.Serialization;
    using Renlaza.ASS.Interfaces;
    using Renlaza.ASMS.Business;
    using Renlaza.Common.Entities;
    using Renlaza.Common.Util;
    using Renlaza.Application.Services.Entities;
    using Renlaza.Application.Services.Utils;
    using MediatR;

    #endregion

    /// <summary>
    /// Servicio que obtiene la lista de artículos más consultados
    /// </summary>
    public static class GetTopListCommand
    {
        /// <summary>
        /// La clase Handler
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Metodo que se encargar de ejecutar la logica del negocio
            /// </summary>
            /// <param name="message">Mensaje</param>
            /// <returns>Retorna la lista de artículos más consultados</returns>
            public Response Handle(Request message)
            {
                var response = new Response();
                // Only the article service is needed; every filter maps to one of its list
                // methods.
                var businessArticle = Factory.Resolve<IArticle>();

                // Starts as an empty list rather than null, so when no lookup runs the response
                // still gets an empty Data and a Count of 0.
                List<Renlaza.ASS.Entities.ArticleInfo> listArticles = new List<Renlaza.ASS.Entities.ArticleInfo>();

                // A null or empty Filter skips both privacy branches and leaves the list empty; it
                // is not treated as an error.
                if (!string.IsNullOrEmpty(message.Filter))
                {
                    // PrivacyId 1 routes to the Public methods; 0 is handled in the else branch,
                    // and any other value matches neither.
                    if (message.PrivacyId.Equals(1))
                    {
                        // Filter is uppercased before matching, so "mostVisitedByCategory" and
                        // "MOSTVISITEDBYCATEGORY" select the same case.
                        switch (message.Filter.ToUpper())
                        {
                            case "MOSTVISITEDBYCATEGORY":
                                // Across these calls the first argument carries the user id, the
                                // second the project id and the fourth the category id, while the
                                // third is always null.
                                listArticles = businessArticle.ListTopTenMostVisitedPublic(null, message.ProjectId, null, message.CategoryId);
                                break;
                            case "QUALIFIEDBYCATEGORY":
                                listArticles = businessArticle.ListTopTenQualifiedPublic(null, message.ProjectId, null, message.CategoryId);
                                break;
                            case "LASTADDEDBYCATEGORY":
                                listArticles = businessArticle.ListLastTenAddedPublic(null, message.ProjectId, null, message.CategoryId);
                                break;
                            case "MOSTVISITEDBYPROJECT":
                                // The project cases repeat the category ones with null in place of
                                // CategoryId.
                                listArticles = businessArticle.ListTopTenMostVisitedPublic(null, message.ProjectId, null, null);
                                break;
                            case "QUALIFIEDBYPROJECT":
                                listArticles = businessArticle.ListTopTenQualifiedPublic(null, message.ProjectId, null, null);
                                break;
                            case "LASTADDEDBYPROJECT":
                                listArticles = businessArticle.ListLastTenAddedPublic(null, message.ProjectId, null, null);
                                break;
                            case "FAVORITEBYUSER":
                                // User filters read UserId.Value, so a request with one of these
                                // filters and no UserId throws InvalidOperationException.
                                listArticles = businessArticle.ListFavorites(message.UserId.Value);
                                break;
                            case "LASTVISITEDBYUSER":
                                // This filter calls the same last-added method as
                                // LASTADDEDBYPROJECT, passing only the user id.
                                listArticles = businessArticle.ListLastTenAddedPublic(message.UserId.Value, null, null, null);
                                break;
                            case "MOSTQUALIFIEDBYUSER":
                                listArticles = businessArticle.ListTopTenQualifiedPublic(message.UserId.Value, null, null, null);
                                break;
                            case "MOSTVISITEDBYUSER":
                                listArticles = businessArticle.ListTopTenMostVisitedPublic(message.UserId.Value, null, null, null);
                                break;
                            default:
                                // Any filter name outside the ten listed raises ArgumentException
                                // instead of returning an empty list.
                                throw new ArgumentException("InvalidFilter");
                        }
                    }
                    else
                    {
                        // With a PrivacyId other than 0 or 1 nothing is fetched, so the response
                        // comes back empty without an error.
                        if (message.PrivacyId.Equals(0))
                        {
                            // Same ten filters and argument layout as the Public branch, but
                            // calling the methods without the Public suffix.
                            switch (message.Filter.ToUpper())
                            {
                                case "MOSTVISITEDBYCATEGORY":
                                    listArticles = businessArticle.ListTopTenMostVisited(null, message.ProjectId, null, message.CategoryId);
                                    break;
                                case "QUALIFIEDBYCATEGORY":
                                    listArticles = businessArticle.ListTopTenQualified(null, message.ProjectId, null, message.CategoryId);
                                    break;
                                case "LASTADDEDBYCATEGORY":
                                    listArticles = businessArticle.ListLastTenAdded(null, message.ProjectId, null, message.CategoryId);
                                    break;
                                case "MOSTVISITEDBYPROJECT":
                                    listArticles = businessArticle.ListTopTenMostVisited(null, message.ProjectId, null, null);
                                    break;
                                case "QUALIFIEDBYPROJECT":
                                    listArticles = businessArticle.ListTopTenQualified(null, message.ProjectId, null, null);
                                    break;
                                case "LASTADDEDBYPROJECT":
                                    listArticles = businessArticle.ListLastTenAdded(null, message.ProjectId, null, null);
                                    break;
                                case "FAVORITEBYUSER":
                                    // Favourites use ListFavorites in both privacy branches; it is
                                    // the only filter whose call does not change with PrivacyId.
                                    listArticles = businessArticle.ListFavorites(message.UserId.Value);
                                    break;
                                case "LASTVISITEDBYUSER":
                                    listArticles = businessArticle.ListLastTenAdded(message.UserId.Value, null, null, null);
                                    break;
                                case "MOSTQUALIFIEDBYUSER":
                                    listArticles = businessArticle.ListTopTenQualified(message.UserId.Value, null, null, null);
                                    break;
                                case "MOSTVISITEDBYUSER":
                                    listArticles = businessArticle.ListTopTenMostVisited(message.UserId.Value, null, null, null);
                                    break;
                                default:
                                    throw new ArgumentException("InvalidFilter");
                            }
                        }
                    }
                }

                // A business method that returns null leaves Data and Count unset.
                if (listArticles != null)
                {
                    // Count is taken from the source list, which matches Data since Select maps
                    // each article to exactly one entry.
                    response.Data = listArticles.Select(obj => ConstructObject.ConstructArticle(obj)).ToList();
                    response.Count = listArticles.Count;
                }

                return response;
            }
        }

        /// <summary>
        /// Clase para almacenar la información de entrada
        /// </summary>
        [DataContract()]
        public class Request : IRequest<Response>
        {
            /// <summary>
            /// Id de la categoría
            /// </summary>
            [DataMember(Name = "categoryId")]
            public int CategoryId { get; set; }

            /// <summary>
            /// Id del proyecto
            /// </summary>
            [DataMember(Name = "projectId")]
            public int ProjectId { get; set; }

            /// <summary>
            /// id del usuario
            /// </summary>
            [DataMember(Name = "userId")]
            public int? UserId { get; set; }

            /// <summary>
            /// Filtro 1
            /// </summary>
            /// MostVisitedByCategory -     Los más consultados  por categoria
            /// QualifiedByCategory -       Los mejor calificados por categoria
            /// LastAddedByCategory -       Los más recientes por categoria
            /// MostVisitedByProject -      Los más consultados  por proyecto
            /// QualifiedByProject -        Los mejor calificados por proyecto
            /// LastAddedByProject -        Los más recientes por proyecto
            /// MostVisitedByUser -         Los más consultados por el usuario
            /// MostQualifiedByUser -       Los mejor calificados por el usuario
            /// LastVisitedByUser -         Los agregados recientemente por el usuario
            /// FavoriteByUser -            Los agregados como favoritos por el usuario
            [DataMember(Name = "filter")]
            public string Filter { get; set; }

            /// <summary>
            /// Obtiene o establece privacyId
            /// </summary>         
            [DataMember(Name = "privacyId")]
            [Required]
            public int PrivacyId { get; set; }

            /// <summary>
            /// Obtiene o establece privacy
            /// </summary>         
            [DataMember(Name = "privacy")]
            public string Privacy { get; set; }
        }


        /// <summary>
        /// Clase para almacenar objeto respuesta
        /// </summary>
        public class Response : ListDataInfo<ArticleInfo>
        {
        }
    }
}

using Renlaza.ASS.Entities;
using Renlaza.Common.Entities;
using Renlaza.Common.Util;
using MediatR;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Renlaza.Application.Services.Project
{
    /// <summary>
    /// Comando para obtener los articulos de un proyecto
    /// </summary>
    public static class ListArticlesCommand
    {
        /// <summary>
        /// Handler encargado de Obtener los articulos de un proyecto
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Obtener los articulos de un proyecto
            /// </summary>
            /// <param name="message">Parametros</param>
            /// <returns>Articulos</returns>
            public Response Handle(Request message)
            {
                Response result = new Response();

                var bizArticle = ASMS.Business.Factory.Resolve<ASS.Interfaces.IArticle>();

                List<ASS.Entities.ArticleInfo> articles = new List<ASS.Entities.ArticleInfo>();

                // PrivacyId alone chooses the public lists (1) or the private ones (0); the
                // Privacy string is not read here. Any other value skips both blocks and returns
                // an empty list with Count 0.
                if (message.PrivacyId.Equals(1))
                {
                    // _Filter upper-cases Filter, so "mostVisitedByProject" matches too. A null
                    // Filter throws at ToUpper before any case is tried.
                    switch (message._Filter)
                    {
                        case "MOSTVISITEDBYPROJECT":
                            articles = bizArticle.ListTopTenMostVisitedPublic(null, message.Id, null, null);
                            break;
                        case "QUALIFIEDBYPROJECT":
                            articles = bizArticle.ListTopTenQualifiedPublic(null, message.Id, null, null);
                            break;
                        case "LASTADDEDBYPROJECT":
                            articles = bizArticle.ListLastTenAddedPublic(null, message.Id, null, null);
                            break;
                        default:
                            // An unknown filter throws only when PrivacyId is 1 or 0; with any
                            // other PrivacyId it is never checked.
                            throw new ArgumentException("InvalidFilter");
                    }
                }

                // This is a separate if rather than an else. PrivacyId cannot be both 1 and 0, so
                // at most one block runs.
                if (message.PrivacyId.Equals(0))
                {
                    switch (message._Filter)
                    {
                        case "MOSTVISITEDBYPROJECT":
                            // The private lists take null as the first argument and the project id
                            // as the second.
                            articles = bizArticle.ListTopTenMostVisited(null, message.Id);
                            break;
                        case "QUALIFIEDBYPROJECT":
                            articles = bizArticle.ListTopTenQualified(null, message.Id);
                            break;
                        case "LASTADDEDBYPROJECT":
                            articles = bizArticle.ListLastTenAdded(null, message.Id);
                            break;
                        default:
                            throw new ArgumentException("InvalidFilter");
                    }
                }

                // Each article is built by ConstructObject.ConstructArticle, and Count is read
                // from the source list.
                result.Data = articles.Select(obj => Utils.ConstructObject.ConstructArticle(obj)).ToList();
                result.Count = articles.Count;
                return result;
            }
        }

        /// <summary>
        /// Parametros para Obtener los articulos de un proyecto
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
            /// Filtros: MOSTVISITEDBYPROJECT | QUALIFIEDBYPROJECT | LASTADDEDBYPROJECT
            /// </summary>
            [DataMember(Name = "filter")]
            [Required]
            public string Filter { get; set; }

            /// <summary>
            /// Filtros: MOSTVISITEDBYPROJECT | QUALIFIEDBYPROJECT | LASTADDEDBYPROJECT
            /// </summary>
            public string _Filter
            {
                get { return Filter.ToUpper(); }
                set { Filter = value; }
            }

            /// <summary>
            /// Privacidad del registro: public: "public" | private: "private"
            /// </summary>
            [DataMember(Name = "privacy")]
            [Required]
            public string Privacy { get; set; }

            /// <summary>
            /// Privacidad del registro: public: "public" | private: "private"
            /// </summary>
            public string _Privacy
            {
                get { return Privacy.ToUpper(); }
                set { Privacy = value; }
            }

            /// <summary>
            /// Identificador de privacidad del registro: public: 1 | private: 0
            /// </summary>
            [DataMember(Name = "privacyId")]
            [Required]
            public int PrivacyId { get; set; }
        }

        /// <summary>
        /// Response para obtener articulos
        /// </summary>
        public class Response : ListDataInfo<Entities.ArticleInfo>
        {

        }
    }
}

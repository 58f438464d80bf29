/*
 * Lists the articles of one category using one of three filters. The privacy id chooses between
 * public and non-public service queries. The chosen list is converted article by article with
 * ConstructArticle and returned with its count.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Runtime.Serialization;

using MediatR;
using Renlaza.Common.Util;
using Renlaza.Common.Entities;

using Renlaza.ASMS.Business;
using Renlaza.ASMS.Interfaces;
using Renlaza.Application.Services.Entities;
using Renlaza.Application.Services.Utils;

namespace Renlaza.Application.Services.Category
{

    public static class ListArticlesCommand
    {

        public class Handler : IRequestHandler<Request, Response>
        {

            public Response Handle(Request message)
            {
                var response = new Response();
                var serviceArticle = Factory.Resolve<Renlaza.ASS.Interfaces.IArticle>();
                var listArticleInfo = new List<Renlaza.ASS.Entities.ArticleInfo>();

                // PrivacyId 1 selects the Public variants of the queries. The handler never reads
                // the string Privacy.
                if (message.PrivacyId.Equals(1))
                {
                    // Filter is compared in upper case, so lastAddedByCategory selects
                    // LASTADDEDBYCATEGORY. An unknown filter throws ArgumentException with the key
                    // InvalidFilter.
                    switch (message.Filter.ToUpper())
                    {
                        case "MOSTVISITEDBYCATEGORY":
                            // Each query receives the category id by name as idCategory.
                            listArticleInfo = serviceArticle.ListTopTenMostVisitedPublic(idCategory: message.Id);
                            break;
                        case "QUALIFIEDBYCATEGORY":
                            listArticleInfo = serviceArticle.ListTopTenQualifiedPublic(idCategory: message.Id);
                            break;
                        case "LASTADDEDBYCATEGORY":
                            listArticleInfo = serviceArticle.ListLastTenAddedPublic(idCategory: message.Id);
                            break;
                        default:
                            throw new ArgumentException("InvalidFilter");
                    }

                }

                // PrivacyId 0 selects the non-public variants. Any other value, for example 2,
                // matches neither block, so the filter is never checked and the response holds an
                // empty list with Count 0.
                if (message.PrivacyId.Equals(0))
                {
                    switch (message.Filter.ToUpper())
                    {
                        case "MOSTVISITEDBYCATEGORY":
                            listArticleInfo = serviceArticle.ListTopTenMostVisited(idCategory: message.Id);
                            break;
                        case "QUALIFIEDBYCATEGORY":
                            listArticleInfo = serviceArticle.ListTopTenQualified(idCategory: message.Id);
                            break;
                        case "LASTADDEDBYCATEGORY":
                            listArticleInfo = serviceArticle.ListLastTenAdded(idCategory: message.Id);
                            break;
                        default:
                            throw new ArgumentException("InvalidFilter");
                    }
                }

                // ConstructArticle maps each service entity to the response's ArticleInfo, keeping
                // the order the service returned.
                response.Data = listArticleInfo.Select(obj =>
                {
                    return ConstructObject.ConstructArticle(obj);
                    
                }).ToList();

                // Count equals the number of articles returned, since Data is a one-to-one mapping
                // of the same list.
                response.Count = listArticleInfo.Count;

                return response;
            }
        }

        [DataContract]
        public class Request : IRequest<Response>
        {
            [DataMember(Name = "id")]
            [Required]
            public int Id { get; set; }

            [DataMember(Name = "filter")]
            [Required]
            public string Filter { get; set; }

            [DataMember(Name = "privacy")]
            public string Privacy { get; set; }

            [DataMember(Name = "privacyId")]
            [Required]
            public int PrivacyId { get; set; }
        }

        public class Response : ListDataInfo<ArticleInfo>
        {
        }
    }
}

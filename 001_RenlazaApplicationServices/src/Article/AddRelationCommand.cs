/*
 * Links an article to another item, and the related item's type decides which service stores the
 * link. Knowledge types go through the configuration item service and a fixed set of item kinds
 * through the items service. Article-to-article links go through the article service, where a
 * reverse flag swaps which article comes first. Result is set to true once the switch finishes.
 */
using System.Runtime.Serialization;

using MediatR;
using Renlaza.Common.Util;

using Renlaza.ASMS.Business;
using Renlaza.ASMS.Entities;

using Renlaza.Application.Services.Utils;
using Renlaza.CMDB.Interfaces;
using Renlaza.ASDK.Interfaces;

namespace Renlaza.Application.Services.Article
{
    public static class AddRelationCommand
    {
        public class Handler : IRequestHandler<Request, Response>
        {

            public Response Handle(Request message)
            {
                var response = new Response { Result = false };

                var article = Factory.Resolve<ASS.Interfaces.IArticle>();
                var configurationItemService = Factory.Resolve<ICI>();
                var itemsService = Factory.Resolve<IItems>();

                // The switch reads the enum _RelatedItemType, not the string RelatedItemType, so
                // the enum must already be filled when the request arrives.
                switch (message._RelatedItemType)
                {
                    case RenlazaType.KnowledgeType:
                        {
                            // Here the article id comes first, then the related item id.
                            configurationItemService.AddArticle(message.Id, message.RelatedItemId, message.RelationTypeId);

                            break;
                        }
                    case RenlazaType.ConfigurationItem:
                    case RenlazaType.Incident:
                    case RenlazaType.Change:
                    case RenlazaType.Problem:
                    case RenlazaType.Contract:
                    case RenlazaType.Project:
                    case RenlazaType.Invoice:
                    case RenlazaType.Product:
                        {
                            // The items service takes the related item id first and the article id
                            // second, the opposite order to the configuration item call above.
                            itemsService.AddArticle(message.RelatedItemId, message.Id, message.RelationTypeId);
                            break;
                        }
                    case ASMS.Entities.RenlazaType.Article:
                        {
                            // Example: with Id 5 and RelatedItemId 9, a true _TypeIsReverse stores
                            // AddArticle(9, 5, ...); otherwise the call is AddArticle(5, 9, ...).
                            if (message._TypeIsReverse)
                            {
                                article.AddArticle(message.RelatedItemId, message.Id, message.RelationTypeId);
                            }
                            else
                            {
                                article.AddArticle(message.Id, message.RelatedItemId, message.RelationTypeId);

                            }
                            break;
                        }
                    // Any other type matches no service, so nothing is stored, and Result still
                    // becomes true below.
                    default: { break; }



                }

                response.Result = true;

                return response;
            }
        }

        [DataContract]
        public class Request : IRequest<Response>
        {
            [DataMember]
            [Required]
            public int Id { get; set; }

            [DataMember(Name = "itemType")]
            [Required]
            public string ItemType { get; set; }

            [DataMember]
            [Required]
            public ASMS.Entities.RenlazaType _ItemType { get; set; }

            [DataMember(Name = "relatedItemId")]
            [Required]
            public int RelatedItemId { get; set; }

            [DataMember(Name = "relatedItemType")]
            [Required]
            public string RelatedItemType { get; set; }

            [DataMember]
            [Required]
            public ASMS.Entities.RenlazaType _RelatedItemType { get; set; }

            [DataMember(Name = "relationTypeId")]
            [Required]
            public int RelationTypeId { get; set; }

            [DataMember(Name = "typeIsReverse")]
            public string TypeIsReverse { get; set; }

            [DataMember]
            public bool _TypeIsReverse { get; set; }
        }

        [DataContract]
        public class Response
        {
            [DataMember(Name = "result")]
            public bool Result { get; set; }
        }
    }
}

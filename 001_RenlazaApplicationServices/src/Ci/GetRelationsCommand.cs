/*
 * Lists everything related to one configuration item, choosing the source by RelatedType:
 * knowledge articles, contract-like documents, work items or other CIs. Each branch makes one or
 * more service listing calls and passes the raw list to a ConstructList builder, which turns it
 * into RelationInfo rows. When RelationTypeId is given, the query is narrowed to that relation
 * type, and the type's TargetName is looked up among the relation types defined from CIs to the
 * related item type. Without it, all relations to that item type are gathered. Count is set from
 * the built list.
 */
using Renlaza.ASDK.Entities;
using Renlaza.ASDK.Interfaces;
using Renlaza.ASMS.Business;
using Renlaza.ASMS.Entities;
using Renlaza.ASMS.Interfaces;
using Renlaza.ASS.Entities;
using Renlaza.ASS.Interfaces;
using Renlaza.Common.Entities;
using Renlaza.CMDB.Entities;
using Renlaza.CMDB.Interfaces;
using MediatR;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Renlaza.Application.Services.Entities;
using Renlaza.Application.Services.Utils;
using Renlaza.Common.Util;
using static Renlaza.Application.Services.Utils.Generic;
using Generic = Renlaza.Application.Services.Utils.Generic;
using ArticleInfo = Renlaza.ASS.Entities.ArticleInfo;
using CIInfo = Renlaza.CMDB.Entities.CIInfo;
using ItemInfo = Renlaza.ASDK.Entities.ItemInfo;

namespace Renlaza.Application.Services.Ci
{
    public static class GetRelationsCommand
    {
        [DataContract]
        public class Request : IRequest<Response>
        {
            [DataMember(Name = "id")]
            [Required]
            public int Id { get; set; }
            [DataMember(Name = "relationTypeId")]
            public int? RelationTypeId { get; set; }
            [DataMember(Name = "relatedItemType")]
            [Required]
            public string RelatedItemType { get; set; }            
            /// <summary>
            /// This property carries no DataMember, so it is not bound from the "relatedItemType"
            /// key. Handle branches on this enum, not on the string RelatedItemType, except in the
            /// Document case, where only the string's emptiness decides the branch.
            /// </summary>
            public RenlazaType _RelatedItemType { get; set; }
            [DataMember(Name = "repository")]
            [Required]
            public RepositoryType Repository { get; set; }
            [DataMember(Name = "relatedType")]
            [Required]
            public RelatedType RelatedType { get; set; }
            [DataMember(Name = "isClosed")]
            public bool IsClosed { get; set; }
            /// <summary>
            /// Used twice: to choose between the forward and reverse entry when looking up an
            /// article relation type, and to choose ListbyChild over ListbyParent for CI relations.
            /// </summary>
            [DataMember(Name = "typeIsReverse")]
            [Required]
            public bool TypeIsReverse { get; set; }
            /// <summary>
            /// When set together with RelationTypeId in the Ci branch, the baseline query takes
            /// precedence over TypeIsReverse and the CI's own id.
            /// </summary>
            [DataMember(Name = "baseLineId")]
            public int? BaseLineId { get; set; }
            [DataMember(Name = "language")]
            public Language Language { get; set; }
        }
        
        /// <summary>
        /// Inherits Data and Count from ListDataInfo. Handle fills Data in one of the branches and
        /// copies its size into Count.
        /// </summary>
        public class Response : ListDataInfo<RelationInfo>
        {
        }

        public class Handler : IRequestHandler<Request, Response>
        {
            public Response Handle(Request message)
            {
                var response = new Response();
                var articleService = Factory.Resolve<IArticle>();
                var ciService = Factory.Resolve<ICI>();
                var typeService = Factory.Resolve<IRelationType>();
                var contractService = Factory.Resolve<IContract>();
                var itemService = Factory.Resolve<IItems>();
                var relationTypes = new List<RelationTypeInfo>();
                // These are the relation types from CIs to the requested item type. They are used
                // only to resolve a display TargetName when a specific RelationTypeId is
                // requested.
                relationTypes = typeService.List(RenlazaType.Ci, message._RelatedItemType);
                // Stays empty when the requested relation type id is not in relationTypes; the
                // builders then receive an empty target name.
                var targetName = string.Empty;

                switch (message.RelatedType)
                {
                    case RelatedType.Article:
                        if (message.RelationTypeId.HasValue)
                        {
                            // Matches on both Id and IsReverse, so a type listed in both
                            // directions resolves to the entry for the requested direction. The
                            // Item and Ci lookups below match on Id alone.
                            var selectType = relationTypes.Find(a => a.Id.Equals(message.RelationTypeId.Value) && a.IsReverse.Equals(message.TypeIsReverse));
                            if (selectType != null)
                                targetName = selectType.TargetName;

                            // This filtered path passes Generic.Language.Esp and false to the
                            // builder, while the unfiltered path below passes message.Language.
                            response.Data = ConstructList.ConstructListArticleRelated(articleService.ListbyCI(message.Id, message.RelationTypeId.Value, message.Repository),
                                message.RelationTypeId.Value, targetName, message._RelatedItemType, Generic.Language.Esp, false);
                        }
                        else
                        {
                            List<ArticleInfo> knowledgeBasesList = null;
                            knowledgeBasesList = articleService.ListbyCI(message.Id, message.Repository);
                            response.Data = ConstructList.ConstructListArticleRelated(knowledgeBasesList, message._RelatedItemType, message.Language);
                        }
                        break;

                    case RelatedType.Document:
                        // An empty or null RelatedItemType string means "all document kinds".
                        // Otherwise the parsed _RelatedItemType picks a single kind.
                        if (!string.IsNullOrEmpty(message.RelatedItemType))
                        {
                            // Only Contract, Purchase and Supplier are handled. Any other related
                            // type leaves response.Data as constructed by Response, without
                            // assigning it here.
                            switch (message._RelatedItemType)
                            {
                                case RenlazaType.Contract:
                                case RenlazaType.Purchase:
                                case RenlazaType.Supplier:
                                    // Here message.IsClosed is passed through. The all-kinds
                                    // branch below always passes false.
                                    response.Data = ConstructList.ConstructListContractRelated(contractService.ListbyCi(message.Id, message._RelatedItemType, message.IsClosed),
                                        (int)message._RelatedItemType, message._RelatedItemType.ToString(), Generic.Language.Esp);
                                    break;
                            }
                        }
                        else
                        {
                            // Concatenates the three kinds in a fixed order: contracts, then
                            // purchases, then suppliers. Each builder call is tagged with its own
                            // type number and name. AddRange relies on this first call having
                            // assigned Data.
                            response.Data = ConstructList.ConstructListContractRelated(contractService.ListbyCi(message.Id, RenlazaType.Contract, false), (int)RenlazaType.Contract,
                                RenlazaType.Contract.ToString(), Generic.Language.Esp);
                            response.Data.AddRange(ConstructList.ConstructListContractRelated(contractService.ListbyCi(message.Id, RenlazaType.Purchase, false), (int)RenlazaType.Purchase,
                                RenlazaType.Purchase.ToString(), Generic.Language.Esp));
                            response.Data.AddRange(ConstructList.ConstructListContractRelated(contractService.ListbyCi(message.Id, RenlazaType.Supplier, false), (int)RenlazaType.Supplier,
                                RenlazaType.Supplier.ToString(), Generic.Language.Esp));
                        }
                        break;

                    case RelatedType.Item:
                        // Only these six work item types are listed. Any other type falls through,
                        // and Data is not assigned in this branch.
                        switch (message._RelatedItemType)
                        {
                            case RenlazaType.Assignment:
                            case RenlazaType.Process:
                            case RenlazaType.ProcessTask:
                            case RenlazaType.Problem:
                            case RenlazaType.Change:
                            case RenlazaType.Task:
                                if (message.RelationTypeId.HasValue)
                                {
                                    var selectType = relationTypes.Find(a => a.Id.Equals(message.RelationTypeId.Value));
                                    if (selectType != null)
                                        targetName = selectType.TargetName;

                                    // Like the article path, the filtered list is built with
                                    // Generic.Language.Esp and false. The unfiltered list uses the
                                    // request's language.
                                    response.Data = ConstructList.ConstructListItemRelated(itemService.ListbyCI(message.Id, message.RelationTypeId.Value, message.Repository),
                                        message.RelationTypeId.Value, targetName, Generic.Language.Esp, false);
                                }
                                else
                                {
                                    List<ItemInfo> itemsList = null;
                                    itemsList = itemService.ListbyCI(message.Id, message._RelatedItemType, message.Repository);
                                    response.Data = ConstructList.ConstructListItemRelated(itemsList, message.Language);
                                }
                                break;
                        }
                        break;

                    case RelatedType.Ci:
                        switch (message._RelatedItemType)
                        {
                            case RenlazaType.Ci:
                            case RenlazaType.Ci_Baseline:
                                // Handles both plain CIs and baseline CIs. For example, with
                                // RelationTypeId 4 and BaseLineId 10, ListbyBaseLine(10, 4) is
                                // used whatever TypeIsReverse says. With no baseline and
                                // TypeIsReverse true, it is ListbyChild(Id, 4, Repository).
                                if (message.RelationTypeId.HasValue)
                                {
                                    var selectType = relationTypes.Find(a => a.Id.Equals(message.RelationTypeId.Value));
                                    if (selectType != null)
                                        targetName = selectType.TargetName;

                                    // In the baseline case the builder receives the baseline id as
                                    // its first argument instead of the CI's id.
                                    if (message.BaseLineId != null)
                                        response.Data = ConstructList.ConstructListCiRelated(message.BaseLineId.Value, ciService.ListbyBaseLine(message.BaseLineId.Value, message.RelationTypeId.Value),
                                            message.RelationTypeId.Value, targetName, message._RelatedItemType, message.Language, false);
                                    else if (message.TypeIsReverse)
                                        response.Data = ConstructList.ConstructListCiRelated(message.Id, ciService.ListbyChild(message.Id, message.RelationTypeId.Value, message.Repository),
                                        message.RelationTypeId.Value, targetName, message._RelatedItemType, message.Language, false);
                                    else
                                        response.Data = ConstructList.ConstructListCiRelated(message.Id, ciService.ListbyParent(message.Id, message.RelationTypeId.Value, message.Repository),
                                        message.RelationTypeId.Value, targetName, message._RelatedItemType, message.Language, false);
                                }
                                else
                                {                          
                                    var listParent = new List<CIInfo>();
                                    var listChild = new List<CIInfo>();
                                    listParent = ciService.ListbyParent(message.Id, message._RelatedItemType, message.Repository);
                                    listChild = ciService.ListbyChild(message.Id, message._RelatedItemType, message.Repository);
                                    // Without a relation type filter, both directions are
                                    // combined: parents first, then children appended into the
                                    // same list. The builder is given the CI id alongside this
                                    // mixed list.
                                    listParent.AddRange(listChild);
                                    response.Data = ConstructList.ConstructListCiRelated(listParent, message.Id, message._RelatedItemType, message.Language);
                                }
                                break;
                        }
                        break;
                }

                // Reads Data after the switch, so the result depends on one of the branches having
                // assigned Data.
                response.Count = response.Data.Count;
                return response;
            }
        }
    }
}

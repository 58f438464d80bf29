/*
 * Returns the items, configuration items or knowledge articles related to one item, chosen by
 * RelatedItemType. Ticket-like types read item relations in one direction or, when no direction is
 * given, in both directions merged. ConfigurationItem and ConfigurationItemModel read from the CI
 * business object, and ThemesPortal reads from the article business object. With no
 * RelatedItemType, both directions are read across a fixed set of six ticket types. When a
 * RelationTypeId is given, the relation types loaded first supply the relation's display name.
 * Count is taken from Data, or zero when no branch set it.
 */
using Renlaza.Application.Services.Entities;
using Renlaza.Application.Services.Utils;
using static Renlaza.Application.Services.Utils.Generic;
using Renlaza.ASDK.Entities;
using Renlaza.ASDK.Interfaces;
using Renlaza.ASMS.Business;
using Renlaza.ASMS.Entities;
using Renlaza.ASMS.Interfaces;
using Renlaza.ASS.Interfaces;
using Renlaza.Common;
using Renlaza.Common.Entities;
using Renlaza.Common.Util;
using Renlaza.CMDB.Entities;
using Renlaza.CMDB.Interfaces;
using MediatR;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using ItemInfo = Renlaza.ASDK.Entities.ItemInfo;
using CIInfo = Renlaza.CMDB.Entities.CIInfo;

namespace Renlaza.Application.Services.Item
{
    /// <summary>
    /// Encapsula las operaciones del comando
    /// </summary>
    public static class GetRelationsCommand
    {
        /// <summary>
        /// Manejador del comando
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            ///  Procesar las acciones del comando Obtener los ítems relacionados a el ítem seleccionado
            /// </summary>
            /// <param name="message">Solicitud</param>
            /// <returns>Una instancia de Response</returns>
            public Response Handle(Request message)
            {
                var response = new Response();
                IArticle articleBusiness = Factory.Resolve<IArticle>();
                ICI ciBusiness = Factory.Resolve<ICI>();
                IRelationType relationTypeBusiness = Factory.Resolve<IRelationType>();
                IItems itemBusiness = Factory.Resolve<IItems>();

                List<ItemInfo> relations = null;
                List<ItemInfo> relationsIsParent = null;
                List<RelationTypeInfo> relationTypes = null;

                List<RelationInfo> data = null;
                string nameRelation = string.Empty;

                // Relation types are loaded only when a related type is given. They are the
                // pair-specific list (ItemType to RelatedItemType) searched later for the
                // RelationTypeId's TargetName.
                if (message.RelatedItemType != null)
                {
                    relationTypes = relationTypeBusiness.List(message.ItemType, message.RelatedItemType.Value);

                    // A RelatedItemType that matches none of these cases leaves Data null, which
                    // the Count step at the end turns into zero.
                    switch (message.RelatedItemType.GetValueOrDefault())
                    {
                        #region :: OtherTypes ::
                        case RenlazaType.Incident:
                        case RenlazaType.Request:
                        case RenlazaType.Change:
                        case RenlazaType.Problem:
                        case RenlazaType.Release:
                        case RenlazaType.ChangeRequest:
                        case RenlazaType.Task:
                            #region :: by RelationTypeId ::
                            // Filtering by a specific relation type. The relation name is looked
                            // up first, and the direction then decides which side of the relation
                            // the item sits on.
                            if (message.RelationTypeId.HasValue)
                            {
                                // An empty relation-type list for this pair is rejected with
                                // "InvalidRelations". A non-empty list without the requested id
                                // only leaves nameRelation empty.
                                if (relationTypes.Count > 0)
                                {
                                    RelationTypeInfo findRelationType = 
                                        relationTypes.Find(a => a.Id.Equals(message.RelationTypeId.Value));

                                    if (findRelationType != null)
                                    {
                                        nameRelation = findRelationType.TargetName;
                                    }
                                }
                                else
                                {
                                    throw new ArgumentException("InvalidRelations");
                                }

                                // TypeIsReverse true reads relations where this item is the child
                                // (ListbyChild); false reads those where it is the parent.
                                // TypeIsReverse is read through .Value here, so this path expects
                                // a direction to be present.
                                if (message.TypeIsReverse.Value)
                                {
                                    relations = itemBusiness.ListbyChild(
                                    _child: message.Id,
                                    _type: message.RelationTypeId.Value,
                                    _repository: message.Repository);
                                }
                                else
                                {
                                    relations = itemBusiness.ListbyParent(
                                    _id: message.Id,
                                    _type: message.RelationTypeId.Value,
                                    _repository: message.Repository);
                                }

                                // This overload keys the entries on the relation type id and name
                                // rather than on the parent id and item type used in the general
                                // branch.
                                response.Data = Utils.ConstructList.ConstructListItemRelated(
                                    list: relations,
                                    relationId: message.RelationTypeId.Value,
                                    relationName: nameRelation,
                                    language: message.Language,
                                    isReverse: message.TypeIsReverse.Value);
                            }
                            #endregion
                            #region :: General Items ::
                            else if (message.RelatedItemType.HasValue)
                            {
                                // Without a RelationTypeId, relations are filtered by the related
                                // item type instead.
                                RenlazaType[] renlazaType;
                                // A null TypeIsReverse selects the both-directions path below
                                // instead of choosing one side.
                                if (message.TypeIsReverse.HasValue)
                                {
                                    if (message.TypeIsReverse.Value)
                                    {
                                        // With a direction given, only that direction is read, from
                                        // the requested repository.
                                        relations = itemBusiness.ListbyChild(
                                            _child: message.Id,
                                            _type: message.RelatedItemType.Value,
                                            _repository: message.Repository);
                                    }
                                    else
                                    {
                                        relations = itemBusiness.ListbyParent(
                                        _id: message.Id,
                                        _type: message.RelatedItemType.Value,
                                        _repository: message.Repository);
                                    }

                                    // The single-direction result is built with the same isReverse
                                    // flag that chose the query, so entries keep the direction
                                    // they were read in.
                                    data = ConstructList.ConstructListItemRelated(
                                        list: relations,
                                        parentId: message.Id,
                                        itemType: message.RelatedItemType.Value,
                                        language: message.Language,
                                        isReverse: message.TypeIsReverse.Value);
                                }
                                else
                                {
                                    // The ListbyParent and ListbyChild overloads used here take an
                                    // array of types, so the single related type is wrapped in a
                                    // one-element array.
                                    renlazaType = new RenlazaType[] { message.RelatedItemType.Value };

                                    // Parent-side relations come first with isReverse false.
                                    // Child-side relations are appended after them with isReverse
                                    // true, so a caller can tell the two directions apart in one
                                    // list.
                                    data = ConstructList.ConstructListItemRelated(
                                        list: itemBusiness.ListbyParent(
                                        _id: message.Id,
                                        _type: renlazaType,
                                        _repository: message.Repository),
                                        parentId: message.Id,
                                        itemType: message.RelatedItemType.Value,
                                        language: message.Language,
                                        isReverse: false);

                                    relationsIsParent = itemBusiness.ListbyChild(
                                        _child: message.Id,
                                        _type: renlazaType,
                                        _repository: message.Repository);

                                    data.AddRange(ConstructList.ConstructListItemRelated(
                                        list: relationsIsParent,
                                        parentId: message.Id,
                                        itemType: message.RelatedItemType.Value,
                                        language: message.Language,
                                        isReverse: true));
                                }
                                response.Data = data;
                            }
                            #endregion
                            break;
                        #endregion
                        #region :: CI ::
                        case RenlazaType.ConfigurationItem:
                        case RenlazaType.ConfigurationItemModel:
                            #region :: by RelationTypeId ::
                            // For configuration items the relation type id, when present, is
                            // passed as the type filter of ListbyItem. Otherwise the related item
                            // type itself is passed. Unlike the ticket branch, an empty
                            // relationTypes list does not throw here; the name simply stays empty.
                            if (message.RelationTypeId.HasValue)
                            {
                                RelationTypeInfo findRelationType = 
                                    relationTypes.Find(a => a.Id.Equals(message.RelationTypeId.Value));

                                if (findRelationType != null)
                                {
                                    nameRelation = findRelationType.TargetName;
                                }
                                response.Data = Utils.ConstructList.ConstructListCiRelated(
                                    parentId: message.Id,
                                    list: ciBusiness.ListbyItem(
                                            _id: message.Id,
                                            _type: message.RelationTypeId.Value,
                                            _repository: message.Repository),
                                    relationId: message.RelationTypeId.Value,
                                    relationName: nameRelation,
                                    itemType: message.RelatedItemType.Value,
                                    language: message.Language);
                            }
                            else
                            {
                                List<CIInfo> ci = null;
                                ci = ciBusiness.ListbyItem(
                                    _id: message.Id,
                                    _type: message.RelatedItemType.Value,
                                    _repository: message.Repository);    

                                // The overload without relationId and relationName is used when no
                                // relation type was requested.
                                response.Data = Utils.ConstructList.ConstructListCiRelated(
                                    list: ci,
                                    parentId: message.Id,
                                    itemType: message.RelatedItemType.Value,
                                    language: message.Language
                                    );
                            }

                            #endregion
                            break;
                        #endregion
                        #region :: Articles ::
                        case RenlazaType.ThemesPortal:
                            #region :: by RelationTypeId ::
                            if (message.RelationTypeId.HasValue)
                            {

                                // nameRelation is reset explicitly, so the article entries start
                                // with an empty name unless the lookup below finds one.
                                nameRelation = string.Empty;

                                // When the source item is a Task, no relation-type lookup is made
                                // and the articles keep an empty relation name.
                                if (!message.ItemType.Equals(RenlazaType.Task))
                                {
                                    RelationTypeInfo findRelationType = 
                                        relationTypes.Find(a => a.Id.Equals(message.RelationTypeId.Value));

                                    if (findRelationType != null)
                                    {
                                        nameRelation = findRelationType.TargetName;
                                    }
                                }

                                // This query reads from RepositoryType.Production regardless of
                                // message.Repository. The unfiltered article query below does use
                                // the requested repository.
                                response.Data = Utils.ConstructList.ConstructListArticleRelated(
                                        list: articleBusiness.ListbyItem(
                                        _id: message.Id,
                                        _type: message.RelationTypeId.Value,
                                        _repository: RepositoryType.Production),
                                        relationId: message.RelationTypeId.Value,
                                        relationName: nameRelation,
                                        itemType: message.RelatedItemType.Value,                                        
                                        language: message.Language,
                                        isReverse: false);
                            }
                            else
                            {

                                List<ASS.Entities.ArticleInfo> articles = null;
                                // Without a relation type, all articles linked to the item in the
                                // requested repository are read, with no type filter.
                                articles = articleBusiness.ListbyItem(
                                        _id: message.Id,
                                        _repository: message.Repository);
                                response.Data = Utils.ConstructList.ConstructListArticleRelated(
                                        list: articles,
                                        itemType: message.RelatedItemType.Value,
                                        language: message.Language);
                            }
                            #endregion
                            break;
                        #endregion
                    }
                }
                else
                {
                    // The fixed type set covers six ticket types. Release, configuration items and
                    // articles are not included, so those relations are left out when
                    // RelatedItemType is null.
                    RenlazaType[] renlazaType = { RenlazaType.Incident, RenlazaType.Problem, RenlazaType.Request, RenlazaType.Change, RenlazaType.Task, RenlazaType.ChangeRequest };

                    // RelatedItemType is null on this path, so the entries are built with a null
                    // itemType and carry the types returned by the query.
                    data = ConstructList.ConstructListItemRelated(
                                            list: itemBusiness.ListbyParent(
                                            _id: message.Id,
                                            _type: renlazaType,
                                            _repository: message.Repository),
                                            parentId: message.Id,
                                            itemType: message.RelatedItemType,
                                            language: message.Language,
                                            isReverse: false);

                    relationsIsParent = itemBusiness.ListbyChild(
                        _child: message.Id,
                        _type: renlazaType,
                        _repository: message.Repository);

                    // Child-side relations are appended after the parent-side ones and marked
                    // isReverse true, the same merge order as the single-type both-directions
                    // path.
                    data.AddRange(ConstructList.ConstructListItemRelated(
                                        list: relationsIsParent,
                                        parentId: message.Id,
                                        itemType: message.RelatedItemType,
                                        language: message.Language,
                                        isReverse: true));

                    response.Data = data;
                }

                // Data stays null when the switch matched no case, so Count falls back to zero
                // instead of reading a null list.
                if (response.Data == null)
                {
                    response.Count = 0;
                }
                else
                {
                    response.Count = response.Data.Count;
                }

                return response;
            }
        }

        /// <summary>
        /// Atributos a procesar
        /// </summary>
        [DataContract]
        public class Request : BasicSearchInfo, IRequest<Response>
        {
            /// <summary>
            /// Identificador del ítem
            /// </summary>
            [DataMember]
            [Required]
            public int Id { get; set; }

            /// <summary>
            /// Tipo de items
            /// </summary>
            [DataMember]
            public RenlazaType ItemType { get; set; }

            /// <summary>
            /// Lenguaje que el cliente desea para descripción
            /// </summary>
            public Utils.Generic.Language Language { get; set; }

            /// <summary>
            /// Tipo de items relacionados
            /// </summary>
            [DataMember(Name = "relatedItemType")]
            [Required]
            public RenlazaType? RelatedItemType { get; set; }

            /// <summary>
            /// Identifica el tipo de relación
            /// </summary>
            [DataMember(Name = "relationTypeId")]
            public int? RelationTypeId { get; set; }

            /// <summary>
            /// Repositorio
            /// </summary>
            [DataMember(Name = "repository")]
            [Required]
            public RepositoryType Repository { get; set; }

            /// <summary>
            /// ¿El tipo de relación es reversa?
            /// </summary>
            [DataMember(Name = "isReverse")]
            [Required]
            public bool? TypeIsReverse { get; set; }

            /// <summary>
            /// Hijos a buscar
            /// </summary>
            [DataMember(Name = "types")]
            public List<Type> Types { get; set; }
        }

        /// <summary>
        /// Tipos a buscar
        /// </summary>
        [DataContract]
        public class Type
        {
            /// <summary>
            /// Tipo de hijos que desea buscar
            /// </summary>
            [DataMember(Name = "itemType")]
            public RenlazaType ItemType { get; set; }
        }

        /// <summary>
        /// Respuesta del comando
        /// </summary>
        public class Response : ListDataInfo<RelationInfo>
        {
        }
    }
}

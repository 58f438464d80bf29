/*
 * Lists what one article is related to, for a single kind of related item, and returns the entries
 * with their count. The handler resolves its business services, loads the relation types defined
 * between articles and the requested item type, then branches on RelatedItemType into service
 * items, other articles or CIs. In each branch, a set RelationTypeId narrows the lookup to that
 * relation type and looks up its TargetName as the label, while a null one queries by item type
 * instead. The chosen ConstructList helper builds Data and Count is then read from it; any other
 * item type throws ArgumentException.
 */
namespace Renlaza.Application.Services.Article
{
    #region Using

    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using Renlaza.ASMS.Business;
    using Renlaza.ASMS.Entities;
    using Renlaza.ASS.Interfaces;
    using Renlaza.Common.Entities;
    using Renlaza.Common.Util;
    using Renlaza.Application.Services.Entities;
    using Renlaza.Application.Services.Utils;

    using MediatR;
    using Renlaza.ASMS.Interfaces;
    using Renlaza.CMDB.Entities;
    using Renlaza.CMDB.Interfaces;
    using Renlaza.ASDK.Entities;
    using Renlaza.ASDK.Interfaces;
    using static Renlaza.Application.Services.Utils.Generic;
    using CIInfo = Renlaza.CMDB.Entities.CIInfo;
    using ItemInfo = Renlaza.ASDK.Entities.ItemInfo;


    #endregion

    /// <summary>
    /// Command para obtener listado de Relaciones
    /// </summary>
    public static class GetRelationsCommand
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

                // All four services are resolved before the switch, so each call requests every
                // one of them even though a branch uses at most two.
                IArticle business = Factory.Resolve<IArticle>();
                ICI businessCi = Factory.Resolve<ICI>();
                IRelationType businessRelationType = Factory.Resolve<IRelationType>();
                IItems businessItem = Factory.Resolve<IItems>();

                // The relation types are loaded on every call, but they are read only when
                // RelationTypeId has a value, to find the label passed to the list helper.
                List<RelationTypeInfo> relationTypes = null;
                // Se obtienen todos los tipos de relaciones que hay.
                relationTypes = businessRelationType.List(RenlazaType.Article, message.RelatedItemType);
                // Stays empty when no relation type matches, so the list helpers receive an empty
                // label rather than null.
                string targetName = string.Empty;

                // Case, Incident, Request, Problem, Change, Task and Solution share one branch;
                // they are told apart only through RelatedItemType, which feeds the relation type
                // list and the unfiltered lookup.
                switch (message.RelatedItemType)
                {
                    case RenlazaType.Case:
                    case RenlazaType.Incident:
                    case RenlazaType.Request:
                    case RenlazaType.Problem:
                    case RenlazaType.Change:
                    case RenlazaType.Task:
                    case RenlazaType.Solution:
                        {
                             if (message.RelationTypeId.HasValue)
                             {
                                // Service item relation types are matched on Id alone, unlike the
                                // Article branch, which also checks the direction.
                                var relationType = relationTypes.Find(a => a.Id.Equals(message.RelationTypeId.Value));
                                 
                                if (relationType != null)
                                     targetName = relationType.TargetName;

                                 // Only relations of the given type are fetched, and the type id
                                 // and the label found above are handed to the helper together
                                 // with the items.
                                 response.Data = ConstructList.ConstructListItemRelated(
                                     businessItem.ListbyArticle(message.Id, message.RelationTypeId.Value, message.Repository), 
                                     message.RelationTypeId.Value,  targetName, message.Language);
                             }
                             else
                             {
                                 //Obtener los tipo de relacion unicos
                                 List<ItemInfo> itemsInRelation = null;
                                 // Without a relation type the lookup is keyed by the item type
                                 // instead, and the helper receives neither a type id nor a label.
                                 itemsInRelation = businessItem.ListbyArticle(message.Id, message.RelatedItemType, message.Repository);
                                 response.Data = ConstructList.ConstructListItemRelated(itemsInRelation, message.Language);
                             }
                            break;
                        }
                    case RenlazaType.Article:
                         {
                             if (message.RelationTypeId.HasValue)
                             {
                                 // Both Id and IsReverse must match, so when the same relation
                                 // type Id appears for both directions the label comes from the
                                 // entry for the requested direction; with no match the label
                                 // stays empty.
                                 var relationType = relationTypes.Find(a => a.Id.Equals(message.RelationTypeId.Value)
                                                                         && a.IsReverse.Equals(message.TypeIsReverse));
                                 if (relationType != null)
                                     targetName = relationType.TargetName;

                                 //si el codigo esta en el hijo entonces se debe mostrar todos los articulos padres relacionados entre si
                                 if (message.TypeIsReverse)
                                 {
                                     response.Data = ConstructList.ConstructListArticleRelated(
                                         business.ListbyChild(message.Id, message.RelationTypeId.Value, message.Repository), 
                                         message.RelationTypeId.Value, targetName, message.RelatedItemType, message.Language, false);
                                 }
                                 else
                                 {
                                     // Both directions hand the helper the same type id, label,
                                     // item type and trailing false; only the source list differs.
                                     response.Data = ConstructList.ConstructListArticleRelated(
                                         business.ListbyParent(message.Id, message.RelationTypeId.Value, message.Repository), 
                                         message.RelationTypeId.Value, targetName, message.RelatedItemType, message.Language, false);
                                 }                                
                             }
                             else
                             {
                                 //Obtener los tipo de relacion unicos
                                 
                                 List<Renlaza.ASS.Entities.ArticleInfo> listbyParent = null;
                                 // With no relation type, both directions are gathered so the
                                 // result covers articles linked to Id as parent and as child.
                                 List<Renlaza.ASS.Entities.ArticleInfo> listbyChild = null;

                                 listbyChild = business.ListbyChild(message.Id, message.Repository);
                                 listbyParent = business.ListbyParent(message.Id, message.Repository);

                                 // Child results are appended to the parent list itself, so parent
                                 // entries come first; for example, 2 parents and 3 children give
                                 // 5 entries and a Count of 5.
                                 listbyParent.AddRange(listbyChild);
                                 response.Data = ConstructList.ConstructListArticleRelated(listbyParent, message.RelatedItemType, message.Language);
                             }                            
                            break;
                        }
                    case RenlazaType.CI:
                        {
                             if (message.RelationTypeId.HasValue)
                             {
                                 // CI relation types are matched on Id alone, like the service
                                 // item branch.
                                 var relationType = relationTypes.Find(a => a.Id.Equals(message.RelationTypeId.Value));
                                 
                                 if (relationType != null)
                                     targetName = relationType.TargetName;

                                 // The article Id is passed to the helper on its own as well as to
                                 // the lookup, placed ahead of the CI list.
                                 response.Data = ConstructList.ConstructListCiRelated(
                                     message.Id, businessCi.ListbyArticle(message.Id, message.RelationTypeId.Value, message.Repository),
                                     message.RelationTypeId.Value, targetName, message.RelatedItemType, message.Language);
                             }
                             else
                             {
                                 List<CIInfo> cis = null;
                                 //Obtener los tipo de relacion unicos

                                 cis = businessCi.ListbyArticle(message.Id, message.RelatedItemType, message.Repository);
                                 // Argument order differs from the filtered call above: here the
                                 // CI list comes first and the article Id second.
                                 response.Data = ConstructList.ConstructListCiRelated(cis, message.Id, message.RelatedItemType, message.Language);
                             }
                            break;
                        }
                    default:
                        // Reached for any item type outside the three branches, after the relation
                        // types have already been loaded.
                        throw new ArgumentException("InvalidRelatedItemType");
                }

                // Every branch that does not throw assigns Data, so the count mirrors the list the
                // helper built.
                response.Count = response.Data.Count;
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
            /// Obtiene o establece el identificador del artículo
            /// </summary>
            [DataMember(Name = "id")]
            [Required]
            public int Id { get; set; }

            /// <summary>
            /// Orígen del artículo
            /// </summary>
            [DataMember(Name = "repository")]
            [Required]
            public RepositoryType Repository { get; set; }

            /// <summary>
            /// Enumerador con el tipo de relación que se va realizar
            /// </summary>
            [DataMember(Name = "relatedItemType")]
            [Required]
            public RenlazaType RelatedItemType { get; set; }

            /// <summary>
            /// Obtiene o establece el tipo de relación que tiene el artículo con el artículo padre.
            /// </summary>
            [DataMember(Name = "relationTypeId")]
            public int? RelationTypeId { get; set; }

            /// <summary>
            /// Indica si la los parametros al crear una relación deben estar invertidos, es decir si <see cref="Id" />
            /// corresponde en realidad a la el id del hijo en la relación.
            /// </summary>
            [DataMember(Name = "typeIsReverse")]
            [Required]
            public bool TypeIsReverse { get; set; }


            /// <summary>
            /// Lenguaje
            /// </summary>
            [DataMember(Name = "language")]
            public Language Language { get; set; }
        }
        /// <summary>
        /// Response del Servicio.
        /// </summary>
        public class Response : ListDataInfo<RelationInfo> { }
    }
}

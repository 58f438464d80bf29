/*
 * Searches for items that could be related to a given item, picking the source by RelatedItemType:
 * articles, configuration items for Asset and Software, or ticket-like items for the remaining
 * listed types. Results are ordered newest first, the source item itself is dropped, the list is
 * capped at MAXITEMS, and each entry is mapped into the flat ItemData shape by one of three
 * ConstructItem overloads. For articles and configuration items, each kept result is then re-read
 * by id to refresh some fields. For ticket-like items, the relation type's IsReverse flag picks
 * which existing relations are loaded, and those items are excluded from the candidates.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Runtime.Serialization;
using Renlaza.ASDK.Entities;
using Renlaza.ASDK.Interfaces;
using Renlaza.ASMS.Business;
using Renlaza.ASMS.Entities;
using Renlaza.ASMS.Interfaces;
using Renlaza.ASS.Interfaces;
using Renlaza.Common.Entities;
using Renlaza.CMDB.Interfaces;
using MediatR;
using ArticleInfo = Renlaza.ASS.Entities.ArticleInfo;
using CIInfo = Renlaza.CMDB.Entities.CIInfo;

namespace Renlaza.Application.Services.Item
{
    /// <summary>
    /// Static container grouping the MediatR request, response, DTO, mapping helpers and handler
    /// for the related-item search.
    /// </summary>
    public static class SearchItemsCommand
    {
        #region Clases

        /// <summary>
        ///     Clase de solicitud
        /// </summary>
        [DataContract]
        public class Request : IRequest<Response>
        {
            /// <summary>
            ///     Obtiene o establece el criterio de búsqueda
            /// </summary>
            [DataMember]
            public string Criteria { get; set; }

            /// <summary>
            ///     Obtiene o establece el identificador
            /// </summary>
            [DataMember]
            public int Id { get; set; }

            /// <summary>
            ///     Obtiene o establece el Tipo del Item
            /// </summary>
            [DataMember]
            public RenlazaType ItemType { get; set; }

            /// <summary>
            ///     Obtiene o establece el identificador del proyecto
            /// </summary>
            [DataMember]
            public int ProjectId { get; set; }

            /// <summary>
            ///     Obtiene o establece el Tipo del Item relacionado
            /// </summary>
            [DataMember]
            public RenlazaType RelatedItemType { get; set; }

            /// <summary>
            ///     Obtiene o establece el identificador del tipo de relación
            /// </summary>
            [DataMember]
            public int RelationTypeId { get; set; }
        }

        /// <summary>
        ///     Entidad de respuesta
        /// </summary>
        public class Response : ListDataInfo<ItemData>
        {
        }

        /// <summary>
        /// One flat shape for articles, configuration items and ticket-like items. Each
        /// ConstructItem overload fills only the fields that apply to its source, so the rest stay
        /// null or default.
        /// </summary>
        [DataContract]
        public class ItemData
        {
            [DataMember(Name = "assetTag")] public string AssetTag { get; set; }

            [DataMember(Name = "backgroundColor")] public string BackgroundColor { get; set; }

            [DataMember(Name = "brand")] public string Brand { get; set; }

            [DataMember(Name = "categoryId")] public int? CategoryId { get; set; }

            [DataMember(Name = "categoryName")] public string CategoryName { get; set; }

            /// <summary>
            /// Dates travel as the long values produced by Utils.Date.DateToLong rather than as
            /// DateTime.
            /// </summary>
            [DataMember(Name = "checkOutDate")] public long? CheckOutDate { get; set; }

            [DataMember(Name = "foregroundColor")] public string ForegroundColor { get; set; }

            [DataMember(Name = "id")] public int Id { get; set; }

            [DataMember(Name = "idByProject")] public string IdByProject { get; set; }

            [DataMember(Name = "identifier")] public string Identifier { get; set; }

            [DataMember(Name = "itemType")] public RenlazaType ItemType { get; set; }

            [DataMember(Name = "itemTypeName")] public string ItemTypeName { get; set; }

            [DataMember(Name = "name")] public string Name { get; set; }

            /// <summary>
            /// For configuration items this starts as CheckinDate and is then overwritten with
            /// CreatedDate in the handler.
            /// </summary>
            [DataMember(Name = "openedDate")] public long? OpenedDate { get; set; }

            /// <summary>
            /// Only the article mapping sets this, from ArticleInfo.Public; for other kinds it
            /// remains 0.
            /// </summary>
            [DataMember(Name = "published")] public int Published { get; set; }

            [DataMember(Name = "responsibleId")] public int? ResponsibleId { get; set; }

            [DataMember(Name = "responsibleName")] public string ResponsibleName { get; set; }

            [DataMember(Name = "serial")] public string Serial { get; set; }

            [DataMember(Name = "stateId")] public int? StateId { get; set; }

            [DataMember(Name = "stateName")] public string StateName { get; set; }

            [DataMember(Name = "subject")] public string Subject { get; set; }

            [DataMember(Name = "title")] public string Title { get; set; }

            /// <summary>
            /// Holds the model id for configuration items and the article type id for articles.
            /// </summary>
            [DataMember(Name = "typeId")] public int? TypeId { get; set; }

            [DataMember(Name = "typeName")] public string TypeName { get; set; }
        }

        #endregion

        #region Constructores

        /// <summary>
        ///     Construye el objeto de respuesta
        /// </summary>
        /// <param name="item">Item a consultar</param>
        /// <returns>Objeto de respuesta</returns>
        internal static ItemData ConstructItem(ItemInfo item)
        {
            // Ticket-like items carry their text in Subject, not Name or Title, and take their
            // colors from the Rgb properties.
            return new ItemData
            {
                BackgroundColor = item.BackgroundColorRgb,
                CategoryId = item.CategoryId,
                CategoryName = item.CategoryName,
                ForegroundColor = item.ForegroundColorRgb,
                Id = item.Id,
                IdByProject = item.IdbyProject,
                Subject = item.Subject,
                OpenedDate = Utils.Date.DateToLong(item.OpenedDate),
                ResponsibleId = item.ResponsibleId,
                ResponsibleName = item.ResponsibleName,
                StateId = item.StateId,
                StateName = item.StateName
            };
        }

        internal static ItemData ConstructItem(CIInfo item)
        {
            // The CI model fills TypeId and TypeName, and CheckinDate provisionally fills
            // OpenedDate.
            return new ItemData
            {
                AssetTag = item.AssetTag,
                BackgroundColor = item.StringStatusColor,
                Brand = item.BrandName,
                CategoryId = item.CategoryId,
                CategoryName = item.CategoryName,
                CheckOutDate = Utils.Date.DateToLong(item.CheckOutDate),
                Id = item.Id,
                Name = item.Name,
                OpenedDate = Utils.Date.DateToLong(item.CheckinDate),
                ResponsibleId = item.ResponsibleId,
                ResponsibleName = item.ResponsibleName,
                Serial = item.Serial,
                StateId = item.StateId,
                StateName = item.StateName,
                TypeId = item.ModelId,
                TypeName = item.ModelName
            };
        }

        internal static ItemData ConstructItem(ArticleInfo item)
        {
            // StrId becomes Identifier, and Public becomes Published, which is the only place that
            // field is set.
            return new ItemData
            {
                BackgroundColor = item.StringStatusColor,
                Id = item.Id,
                Identifier = item.StrId,
                OpenedDate = Utils.Date.DateToLong(item.OpenedDate),
                Published = item.Public,
                ResponsibleId = item.ResponsibleId,
                ResponsibleName = item.ResponsibleName,
                StateId = item.StateId,
                StateName = item.StateName,
                Title = item.Title,
                TypeId = item.TypeId,
                TypeName = item.TypeName
            };
        }

        #endregion

        /// <summary>
        ///     Clase que representa la acción de buscar items que se pueden relacionar
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            ///     Método encargado de buscar los items aún no relacionados con el item indicado.
            /// </summary>
            /// <param name="message">Datos de la búsqueda</param>
            /// <returns>Devuelve la respuesta del servicio</returns>
            public Response Handle(Request message)
            {
                // Data stays null when RelatedItemType matches no case or is ServiceSLM, so an
                // empty list is set before the Count assignment at the end.
                Response resultResponse = new Response();
                // All three managers are resolved on every call, although each branch uses at most
                // one or two of them.
                IArticle articleManager = Factory.Resolve<IArticle>();
                ICI ciManager = Factory.Resolve<ICI>();
                IItems itemManager = Factory.Resolve<IItems>();

                // These stay null until the matching switch branch fills one of them.
                List<ArticleInfo> articles = null;
                List<CIInfo> cis = null;

                List<ItemInfo> items = null;

                switch (message.RelatedItemType)
                {
                    case RenlazaType.Article:
                        // Sorting by OpenedDate descending before the cap means the Take below
                        // keeps the newest matches.
                        articles = articleManager.SearchnoItem(
                                message.Criteria,
                                message.ProjectId,
                                message.Id,
                                message.RelationTypeId).OrderByDescending(x => x.OpenedDate)
                            .ToList();
                        // Removes the source item, matched by id, so an item is never offered as
                        // related to itself.
                        articles.Remove(articles.Find(x => x.Id.Equals(message.Id)));
                        // Select is lazy, so ConstructItem runs only for the first MAXITEMS
                        // articles that Take lets through.
                        resultResponse.Data = articles.Select(item => ConstructItem(item)).Take(Constants.ValueKeys.MAXITEMS).ToList();
                        // Each kept article is loaded again by id, and its responsible id and name
                        // replace the values from the search result. This costs one extra
                        // GetObject call per returned row.
                        foreach (ItemData itemData in resultResponse.Data)
                        {
                            ArticleInfo auxArticle = articleManager.GetObject(itemData.Id);
                            itemData.ResponsibleId = auxArticle.ResponsibleId;
                            itemData.ResponsibleName = auxArticle.ResponsibleName;
                        }

                        break;
                    case RenlazaType.Asset:
                    case RenlazaType.Software:
                        // Asset and Software share this path; RelatedItemType is passed through so
                        // the manager can tell them apart, and ordering uses CreatedDate.
                        cis = ciManager.SearchnoItem(
                                message.Criteria,
                                message.ProjectId,
                                message.Id,
                                message.RelationTypeId,
                                message.RelatedItemType)
                            .OrderByDescending(x => x.CreatedDate)
                            .ToList();
                        cis.Remove(cis.Find(x => x.Id.Equals(message.Id)));
                        resultResponse.Data = cis.Select(item => ConstructItem(item)).Take(Constants.ValueKeys.MAXITEMS).ToList();

                        // Replaces the CheckinDate-based OpenedDate set in ConstructItem with the
                        // full record's CreatedDate, and refreshes Serial, at one GetObject call
                        // per row.
                        foreach (ItemData itemData in resultResponse.Data)
                        {
                            CIInfo auxCi = ciManager.GetObject(itemData.Id);
                            itemData.OpenedDate = Utils.Date.DateToLong(auxCi.CreatedDate);
                            itemData.Serial = auxCi.Serial;
                        }

                        break;
                    case RenlazaType.Requirement:
                    case RenlazaType.Incident:
                    case RenlazaType.Change:
                    case RenlazaType.Task:
                    case RenlazaType.Problem:
                    case RenlazaType.Problema:
                    case RenlazaType.Release:
                        // Ticket-like types share this path, which filters out existing relations
                        // here rather than relying on the search call alone.
                        IRelationType manager = Factory.Resolve<IRelationType>();
                        List<ItemInfo> relatedItems = new List<ItemInfo>();
                        List<RelationTypeInfo> relations = null;
                        // Loads the relation types defined between the requesting item's type and
                        // the related type.
                        relations = manager.List(message.ItemType, message.RelatedItemType);

                        bool isReverse = false;
                        // If no relation types exist for that pair of types, the request is
                        // rejected with an ArgumentException carrying the key "InvalidRelations".
                        if (relations.Count > 0)
                        {
                            isReverse = relations.Find(a => a.Id.Equals(message.RelationTypeId)).IsReverse;
                        }
                        else
                        {
                            throw new ArgumentException("InvalidRelations");
                        }

                        // A reverse relation type means the requesting item sits on the child
                        // side, so existing relations are read with ListbyChild; otherwise they
                        // are read with ListbyParent, both in the Project repository.
                        if (isReverse)
                        {
                            relatedItems = itemManager.ListbyChild(
                                    message.Id,
                                    message.RelationTypeId,
                                    RepositoryType.Project)
                                ;
                        }
                        else
                        {
                            relatedItems = itemManager.ListbyParent(
                                    message.Id,
                                    message.RelationTypeId,
                                    RepositoryType.Project)
                                ;
                        }

                        // Candidates are ordered by OpenedDate descending, so the cap keeps the
                        // most recently opened ones.
                        items = itemManager.SearchnoChild(
                                message.Criteria,
                                message.ProjectId,
                                message.Id,
                                message.RelationTypeId,
                                message.RelatedItemType)
                            .OrderByDescending(x => x.OpenedDate)
                            .ToList();

                        // Drops candidates whose id already appears among the related items.
                        // Example: candidate ids 5, 7 and 9 with related id 7 leave 5 and 9.
                        // Exists scans the whole related list for each candidate.
                        items = items.Where(
                                x => !relatedItems.Exists(
                                    y => x.Id.Equals(y.Id)))
                            .ToList();
                        // As in the other branches, the requesting item is removed from its own
                        // candidates.
                        items.Remove(items.Find(x => x.Id.Equals(message.Id)));

                        // The cap is applied only after filtering, so excluded items do not use up
                        // slots.
                        resultResponse.Data = items.Select(item => ConstructItem(item)).Take(Constants.ValueKeys.MAXITEMS).ToList();
                        break;

                    // ServiceSLM matches a case but does nothing, so Data is left null here.
                    case RenlazaType.ServiceSLM:
                        break;
                }

                if (resultResponse.Data == null)
                {
                    resultResponse.Data = new List<ItemData>();
                }

                // Count is the size of the capped list returned, not the total number of matches
                // the search found.
                resultResponse.Count = resultResponse.Data.Count;
                return resultResponse;
            }
        }
    }
}

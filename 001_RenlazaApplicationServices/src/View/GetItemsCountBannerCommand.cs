/*
 * Counts items for one id, grouped by author, CI, client, company or state as chosen by GroupBy.
 * Optional project and item-type lists are flattened into arrays, or left null when absent or
 * empty. They are passed to the resolved IItems business object's CountByGroup together with the
 * Case repository, the Personal board and null filter conditions. Each returned ItemInfo row
 * carries its count in AddInt1, and the handler copies that count with the group's id and name
 * into an Item.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Renlaza.ASDK.Entities;
using Renlaza.ASDK.Interfaces;
using Renlaza.ASMS.Business;
using Renlaza.ASMS.Entities;
using Renlaza.Common.Entities;
using Renlaza.Common.Exceptions;
using MediatR;

namespace Renlaza.Application.Services.View
{
    /// <summary>
    /// Define GetItemsCountBannerCommand
    /// </summary>
    public static class GetItemsCountBannerCommand
    {
        /// <summary>
        /// Define Response 
        /// </summary>
        public class Response : ListDataInfo<Item> { }

        /// <summary>
        /// Define Item
        /// </summary>
        [DataContract]
        public class Item
        {
            /// <summary>
            /// Obtiene o establece la propiedad Count
            /// </summary>
            [DataMember(Name = "count")]
            public Int32 Count { get; set; }
            /// <summary>
            /// Obtiene o establece la propiedad Id
            /// </summary>
            [DataMember(Name = "id")]
            public Int32? Id { get; set; }
            /// <summary>
            /// Obtiene o establece la propiedad Name
            /// </summary>
            [DataMember(Name = "name")]
            public String Name { get; set; }
        }

        /// <summary>
        /// Define Request 
        /// </summary>
        [DataContract]
        public class Request : BasicSearchInfo, IRequest<Response>
        {
            /// <summary>
            /// Obtiene o establece GroupBy
            /// </summary>
            public Group GroupBy { get; set; }
            /// <summary>
            /// Obtiene o establece Id
            /// </summary>
            public Int32 Id { get; set; }
            /// <summary>
            /// Obtiene o establece Projects
            /// </summary>
            [DataMember(Name ="projects")]
            public List<Projects> Projects { get; set; }
            /// <summary>
            /// Obtiene o establece Types
            /// </summary>
            [DataMember(Name ="types")]
            public List<Type> Types { get; set; }
        }

        /// <summary>
        /// Define Projects 
        /// </summary>
        [DataContract]
        public class Projects
        {
            /// <summary>
            /// Obtiene o establece Project
            /// </summary>
            [DataMember(Name ="project")]
            public Int32? Project { get; set; }
        }

        /// <summary>
        /// Define Type 
        /// </summary>
        [DataContract]
        public class Type
        {
            /// <summary>
            /// Obtiene o establece ItemType
            /// </summary>
            [DataMember(Name ="itemType")]
            public RenlazaType ItemType { get; set; }
        }

        /// <summary>
        /// Define Group 
        /// </summary>
        public enum Group
        {
            /// <summary>
            /// Author is the enum's zero value, so an unassigned GroupBy groups by author. GroupBy
            /// and Id carry no DataMember on this DataContract request, so contract-based
            /// serializers skip them and leave Author and 0.
            /// </summary>
            Author,
            Ci,
            Client,
            Company,
            State
        }

        /// <summary>
        /// Define Handler 
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Método Handle para la clase Handler
            /// </summary>
            /// <param name="message">Mensaje</param>
            /// <returns>Objeto Response</returns>
            public Response Handle(Request message)
            {
                Response response = new Response();
                IItems itemsBusiness = Factory.Resolve<ASDK.Interfaces.IItems>();

                // filterConditions is never assigned, so every CountByGroup call below receives
                // null conditions.
                List<SearchCondition> filterConditions = null;
                Int32[] projectCollection = null;
                // A null or empty Projects list leaves projectCollection null rather than an empty
                // array. Each present entry must carry a Project value, since .Value on a null one
                // throws InvalidOperationException.
                if (message.Projects != null && message.Projects.Count > 0)
                {
                    projectCollection = new Int32[message.Projects.Count];
                    Int32 index = 0;
                    foreach (Projects project in message.Projects)
                    {
                        projectCollection[index] = project.Project.Value;
                        index++;
                    }
                }

                RenlazaType[] TypeCollection = null;
                // Types follows the same rule: null or empty leaves TypeCollection null, and
                // otherwise each entry's ItemType is copied in list order.
                if (message.Types != null && message.Types.Count > 0)
                {
                    TypeCollection = new RenlazaType[message.Types.Count];
                    Int32 index = 0;
                    foreach (Type type in message.Types)
                    {
                        TypeCollection[index] = type.ItemType;
                        index++;
                    }
                }

                // The repository is fixed to Case for every grouping, and the request has no field
                // to change it.
                RepositoryType repositoryType = RepositoryType.Case;

                // Data starts as an empty list. A null result from CountByGroup or a GroupBy value
                // outside the enum therefore still returns an empty list, and in those cases Count
                // is not assigned here.
                response.Data = new List<Item>();
                Item item = null;
                // Every case follows one pattern. A key-selector lambda and the matching
                // GroupingProperty choose the grouping field, and the id, filters, board,
                // projects, types and repository stay the same. Each returned row becomes one
                // Item.
                switch (message.GroupBy)
                {
                    case Group.Author:
                        // Both the lambda and GroupingProperty.AuthorId point at the same field,
                        // AuthorId.
                        List<ItemInfo> groupByAuthor = itemsBusiness.CountByGroup(x => new
                            { x.AuthorId },
                            message.Id,
                            filterConditions,
                            GroupingProperty.AuthorId,
                            Board.Personal,
                            projectCollection,
                            TypeCollection,
                            repositoryType);

                        if (groupByAuthor != null)
                        {
                            foreach (ItemInfo author in groupByAuthor)
                            {
                                // AddInt1 holds the group's count and is read with .Value, so
                                // every returned row needs it set. AuthorId and AuthorName become
                                // the Item's Id and Name.
                                item = new Item()
                                {
                                    Count = author.AddInt1.Value,
                                    Id = author.AuthorId,
                                    Name = author.AuthorName
                                };
                                response.Data.Add(item);
                            }
                            // Count is the number of groups, not the sum of their counts. For
                            // example, authors with 5, 2 and 1 items give three Items and Count 3.
                            response.Count = response.Data.Count;
                        }
                        break;
                    case Group.Ci:
                        // This case follows the same pattern keyed on CiId, with CiName as the
                        // label.
                        List<ItemInfo> groupByCi = itemsBusiness.CountByGroup(x => new
                            { x.CiId },
                            message.Id,
                            filterConditions,
                            GroupingProperty.CiId,
                            Board.Personal,
                            projectCollection,
                            TypeCollection,
                            repositoryType);

                        if (groupByCi != null)
                        {
                            foreach (ItemInfo ci in groupByCi)
                            {
                                item = new Item()
                                {
                                    Count = ci.AddInt1.Value,
                                    Id = ci.CiId,
                                    Name = ci.CiName
                                };
                                response.Data.Add(item);
                            }
                            response.Count = response.Data.Count;
                        }
                        break;
                    case Group.Client:
                        // Grouping by client keys on CustomerId and labels each Item with
                        // CustomerName.
                        List<ItemInfo> groupByClient = itemsBusiness.CountByGroup(x => new
                            { x.CustomerId },
                            message.Id,
                            filterConditions,
                            GroupingProperty.CustomerId,
                            Board.Personal,
                            projectCollection,
                            TypeCollection,
                            repositoryType);

                        if (groupByClient != null)
                        {
                            foreach (ItemInfo client in groupByClient)
                            {
                                item = new Item()
                                {
                                    Count = client.AddInt1.Value,
                                    Id = client.CustomerId,
                                    Name = client.CustomerName
                                };
                                response.Data.Add(item);
                            }
                            response.Count = response.Data.Count;
                        }
                        break;
                    case Group.Company:
                        // Company grouping keys on CompanyId and labels each Item with
                        // CompanyName.
                        List<ItemInfo> groupByCompany = itemsBusiness.CountByGroup(x => new
                            { x.CompanyId },
                            message.Id,
                            filterConditions,
                            GroupingProperty.CompanyId,
                            Board.Personal,
                            projectCollection,
                            TypeCollection,
                            repositoryType);

                        if (groupByCompany != null)
                        {
                            foreach (ItemInfo company in groupByCompany)
                            {
                                item = new Item()
                                {
                                    Count = company.AddInt1.Value,
                                    Id = company.CompanyId,
                                    Name = company.CompanyName
                                };
                                response.Data.Add(item);
                            }
                            response.Count = response.Data.Count;
                        }
                        break;
                    case Group.State:
                        // State grouping keys on StateId and labels each Item with StateName, with
                        // the same AddInt1 count rule.
                        List<ItemInfo> groupByState = itemsBusiness.CountByGroup(x => new
                            { x.StateId },
                            message.Id,
                            filterConditions,
                            GroupingProperty.StateId,
                            Board.Personal,
                            projectCollection,
                            TypeCollection,
                            repositoryType);

                        if (groupByState != null)
                        {
                            foreach (ItemInfo state in groupByState)
                            {
                                item = new Item()
                                {
                                    Count = state.AddInt1.Value,
                                    Id = state.StateId,
                                    Name = state.StateName
                                };
                                response.Data.Add(item);
                            }
                            // As in the other cases, Count here is the number of state groups
                            // returned.
                            response.Count = response.Data.Count;
                        }
                        break;
                }

                return response;
            }
        }
    }
}

/*
 * Searches items and returns them as ItemData built for the request language. The handler first
 * fills defaults (sort column OpenedDate, direction DESC, repository ServiceDesk), builds a
 * PageInfo, and copies the requested types and projects into arrays. It then picks one source in
 * order: criteria turned into SearchCondition objects, then free filter text, then a view id (with
 * -3 and -5 handled specially), and finally a search with no conditions. Each branch fills data
 * through IItems. The items are then converted with ConstructObject.ConstructItem, and Count and
 * TotalPage are set from pageInfo and the data list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Renlaza.ASDK.Entities;
using Renlaza.ASDK.Interfaces;
using Renlaza.ASMS.Business;
using Renlaza.ASMS.Entities;
using Renlaza.ASMS.Interfaces;
using Renlaza.Application.Services.Entities;
using Renlaza.Application.Services.Utils;
using static Renlaza.Application.Services.Utils.Generic;
using Renlaza.Common.Entities;
using Renlaza.Common.Util;
using MediatR;
using Newtonsoft.Json.Linq;
using RenlazaType = Renlaza.ASMS.Entities.RenlazaType;
using ItemInfo = Renlaza.ASDK.Entities.ItemInfo;
using ApprovalInfo = Renlaza.ASMS.Entities.ApprovalInfo;
using SortDirectionCode = Renlaza.ASMS.Entities.SortDirectionCode;

namespace Renlaza.Application.Services.Item
{
    /// <summary>
    /// Clase del command GetItemsCommand
    /// </summary>
    public static class GetItemsCommand
    {
        /// <summary>
        /// Handler para el command GetItemsCommand
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Handler methods
            /// </summary>
            /// <param name="message">Parameter request</param>
            /// <returns>Response the list item</returns>
            public Response Handle(Request message)
            {
                // The response starts empty, and Data is filled only when a search returns at
                // least one item.
                var response = new Response();
                // Every branch below replaces this list with a business result.
                var data = new List<ItemInfo>();
                // IItems is resolved once and shared by all search branches.
                var itemsBusiness = Factory.Resolve<IItems>();

                //Validation if exists request
                if (string.IsNullOrEmpty(message.ColumnOrder))
                {
                    // Without a column the results sort by OpenedDate. This default also keeps the
                    // First() call in the page setup from failing on an empty string.
                    message.ColumnOrder = "OpenedDate";
                }

                if (string.IsNullOrEmpty(message.OrderType))
                {
                    // A missing direction defaults to DESC, so the default sort is OpenedDate
                    // descending.
                    message.OrderType = "DESC";
                }
                // The conditions collected here go to the view and search calls. When Criteria is
                // empty, the list stays empty.
                var searchConditionList = new List<SearchCondition>();
                if (string.IsNullOrEmpty(message.Repository))
                {
                    // Only an empty Repository string sets this default. Otherwise _Repository
                    // keeps the value sent with the request, and the Repository text itself is not
                    // parsed here.
                    message._Repository = RepositoryType.ServiceDesk;
                }

                // Both arrays stay null when the request lists no projects or types, and the
                // business calls then receive null.
                int[] projects = null;
                RenlazaType[] types = null;

                // StartIndex arrives as a page number and is turned into an item offset: page 2
                // with PageSize 20 gives StartIndex 40.
                var pageInfo = new PageInfo
                {
                    StartIndex = message.StartIndex * message.PageSize,
                    PageSize = message.PageSize,
                    OrderBy = message.ColumnOrder.First().ToString().ToUpper() + message.ColumnOrder.Substring(1),
                    Direction = Validator.ParseEnum<SortDirectionCode>(message.OrderType, "orderType")
                };

                // The column's first letter was uppercased above, so "itemType" becomes
                // "ItemType". Both ItemType and ItemTypeName then map to the Type column, and
                // other names pass through unchanged.
                switch (pageInfo.OrderBy)
                {
                    case "ItemTypeName":
                    case "ItemType":
                        pageInfo.OrderBy = "Type";
                        break;
                }

                // Types must not be null. A non-empty list is copied into the array in request
                // order.
                if (message.Types.Count > 0)
                {
                    types = new RenlazaType[message.Types.Count];
                    var index = 0;
                    foreach (var typeInfo in message.Types)
                    {
                        types[index] = typeInfo.ItemType;
                        index++;
                    }
                }

                // Projects must not be null, and each entry needs a Project value, because Value
                // on an empty int? throws InvalidOperationException.
                if (message.Projects.Count > 0)
                {
                    projects = new int[message.Projects.Count];
                    var index = 0;
                    foreach (var projectInfo in message.Projects)
                    {
                        projects[index] = projectInfo.Project.Value;
                        index++;
                    }
                }

                // A non-empty Criteria list takes priority over FilterText and over the view-only
                // branch below.
                if (message.Criteria.Count > 0)
                {
                    foreach (var detail in message.Criteria)
                    {
                        // Field and operator names are copied as given. The value is filled per
                        // field type below, and types not listed leave Value unset.
                        var searchConditionDetail = new SearchCondition
                        {
                            FieldName = detail.FieldName,
                            FieldValue = detail.FieldValue,
                            OperatorName = detail.OperatorName,
                            OperatorValue = detail.OperatorValue
                        };
                        switch (detail.Type)
                        {
                            // Relation and option values are wrapped in double quotes, so 12
                            // becomes "12". The display name is copied unchanged.
                            case FieldType.Relation:
                            case FieldType.CollectionOptions:
                                if (!string.IsNullOrEmpty(detail.Value))
                                {
                                    searchConditionDetail.Value = "\"" + detail.Value + "\"";
                                    searchConditionDetail.ValueName = detail.ValueName;
                                }

                                break;
                            // Date values arrive as a number in text. An empty value leaves the
                            // condition with no value.
                            case FieldType.Date:
                                if (!string.IsNullOrEmpty(detail.Value))
                                {

                                    // An inclusive bound is changed to the strict operator in both
                                    // name and value, and the same happens to <= below.
                                    if (searchConditionDetail.OperatorName.Equals(">="))
                                    {
                                        searchConditionDetail.OperatorName = ">";
                                        searchConditionDetail.OperatorValue = ">";
                                    }

                                    if (searchConditionDetail.OperatorName.Equals("<="))
                                    {
                                        searchConditionDetail.OperatorValue = "<";
                                        searchConditionDetail.OperatorName = "<";
                                    }

                                    // Convert.ToInt64 throws FormatException on non-numeric text.
                                    // The resulting DateTime is embedded as text inside a
                                    // DateTime.Parse expression, so it is written in the current
                                    // culture's format.
                                    var convertLongValue = Date.LongToDateTime(Convert.ToInt64(detail.Value));
                                    searchConditionDetail.Value = "DateTime.Parse(\"" + convertLongValue + "\")";
                                }

                                break;
                            // Plain values are copied as they are, without quotes.
                            case FieldType.Text:
                            case FieldType.UpDown:
                            case FieldType.MultipleValue:
                            case FieldType.Number:
                                if (!string.IsNullOrEmpty(detail.Value))
                                {
                                    searchConditionDetail.Value = detail.Value;
                                    searchConditionDetail.ValueName = detail.ValueName;
                                }

                                break;
                            // Boolean conditions copy only the value, and ValueName stays unset.
                            case FieldType.Boolean:
                                if (!string.IsNullOrEmpty(detail.Value))
                                {
                                    searchConditionDetail.Value = detail.Value;
                                }

                                break;

                        }

                        // The comparison ignores case, so "stateId" and "STATEID" both match. For
                        // a state criterion, field name and field value are swapped, and so are
                        // value and value name, all taken from the original detail; this replaces
                        // any quoted value set above.
                        if (searchConditionDetail.FieldValue.ToUpper().Equals("STATEID"))
                        {
                            //Establece si busqueda es entre ordenes normales y subordenes
                            //Si es en subordenes pasa por la busqueda de subordenes
                            //Si es ordenes normales el envio de los field se debe realizar inverso
                            var isRepositorySubOrder = true;

                            // The flag is set to true just above, so the repository becomes
                            // ServiceOrChildDescription. That change stays on the message for all
                            // later criteria and for the search call.
                            message._Repository = isRepositorySubOrder
                                ? RepositoryType.ServiceOrChildDescription
                                : RepositoryType.ServiceDesk;

                            searchConditionDetail.FieldName = detail.FieldValue;
                            searchConditionDetail.FieldValue = detail.FieldName;
                            searchConditionDetail.Value = detail.ValueName;
                            searchConditionDetail.ValueName = detail.Value;
                        }

                        // Every criterion adds one condition, including those whose value was left
                        // empty.
                        searchConditionList.Add(searchConditionDetail);
                    }

                    if (message.ViewId != 0)
                    {
                        // With criteria and a view, a level of 0 picks the full view and any other
                        // or missing level the basic view.
                        if (message.Level == 0)
                        {
                            data = itemsBusiness.View(message.ViewId, searchConditionList, projects, types, pageInfo, message._Repository);
                        }
                        else
                        {
                            data = itemsBusiness.ViewBasic(message.ViewId, searchConditionList, projects, types, pageInfo, message._Repository);

                        }
                    }
                    else
                    {
                        // Without a view, the conditions go to a plain search with the same
                        // paging, projects, types and repository.
                        data = itemsBusiness.Search(searchConditionList, projects, types, pageInfo, message._Repository);
                    }
                }
                else if (!string.IsNullOrEmpty(message.FilterText))
                {
                    // Free text is used only when Criteria is empty, and it also receives paging,
                    // projects, types and repository.
                    data = itemsBusiness.Search(message.FilterText, projects, types, pageInfo, message._Repository);
                }                
                else if (message.ViewId != 0)
                {
                    // View -3 switches the repository to Task and then continues into the normal
                    // view call below.
                    if (message.ViewId.Equals(-3))
                    {
                        message._Repository = RepositoryType.Task;
                    }
                    else if(message.ViewId.Equals(-5))
                    { // validar items filtrados por el approval state
                        // View -5 ignores the request's types and searches only changes, releases
                        // and service calls.
                        var tabTypes = new RenlazaType[] {RenlazaType.Change, RenlazaType.Release, RenlazaType.ServiceCall };
                        var categoryBusiness = Factory.Resolve<IModel>();
                        var approvalBusiness = Factory.Resolve<IApprovals>();
                        List<ApprovalInfo> approvalList = null;
                        var approvalListFull = new List<ApprovalInfo>();
                        foreach(var tabType in tabTypes)
                        {
                            var categories = categoryBusiness.ListbyType(tabType);
                            // Approvals are gathered for each model of these three types.
                            // approvalList must not be null, since its Count is read.
                            foreach (var category in categories)
                            {
                                approvalList = approvalBusiness.ListbyModel(tabType, category.Id);
                                if(approvalList.Count > 0)
                                    approvalListFull.AddRange(approvalList);
                            }
                        }

                        var listSearch = new List<SearchCondition>();
                        var dataFilter = new List<ItemInfo>();
                        // Approvals are grouped by StatusId and the first of each group is kept,
                        // so each status is searched once. For example, statuses 4, 4 and 7 give
                        // two searches.
                        foreach (var row in approvalListFull.GroupBy(x => x.StatusId).Select(x => x.First()))
                        {
                            var searchStateId = new SearchCondition();
                            searchStateId.FieldName = "StateId";
                            searchStateId.FieldValue = "StateId";
                            searchStateId.Value = row.StatusId.ToString();
                            searchStateId.ValueName = row.StatusId.ToString();
                            searchStateId.OperatorValue = "==";
                            searchStateId.OperatorName = "=";
                            listSearch.Add(searchStateId);
                            // One search runs per approved state with a single state condition.
                            // These calls pass no page info, so results are neither paged nor
                            // sorted.
                            data = itemsBusiness.Search(listSearch, projects, tabTypes);
                            if (data.Count > 0)
                            {
                                dataFilter.AddRange(data);
                                data = new List<ItemInfo>();
                            }

                            // Removing the condition empties listSearch again, so the next search
                            // holds only its own state.
                            listSearch.Remove(searchStateId);    
                        }
                        // data now holds the combined results of every state search, in the order
                        // the statuses were grouped.
                        data = dataFilter;
                    }

                    if (!message.ViewId.Equals(-5)) // el data ya se validó hasta acá 
                    {
                        // Every view id except -5, including -3, reaches this call.
                        // searchConditionList is empty here, so the view gets only projects,
                        // types, paging and repository.
                        data = message.Level == 0
                            ? itemsBusiness.View(message.ViewId, searchConditionList, projects, types, pageInfo, message._Repository)
                            : itemsBusiness.ViewBasic(message.ViewId, searchConditionList, projects, types, pageInfo, message._Repository);
                        
                    }
                }
                else { data = itemsBusiness.Search(searchConditionList, projects, types, pageInfo, message._Repository); }
                // With no items, Data is left unset and only the counters below are written.
                if (data.Count > 0)
                {
                    GetTypesCommand.Response typeItem = null;
                    var handlerItemType = new GetTypesCommand.Handler();
                    typeItem = handlerItemType.Handle(new GetTypesCommand.Request());
                    if (typeItem.Count > 0)
                    {
                        var itemTypeList = new List<ItemInfo>();
                        foreach (var itemType in typeItem.Data)
                        {
                            itemTypeList.AddRange(data.Where(x => x.AddInt6.Equals(itemType.Id)).ToList());
                        }
                    }

                    // Each item is converted with the request's Language, and the order returned
                    // by the business call is kept.
                    response.Data = data.Select(item => ConstructObject.ConstructItem(item, message.Language)).ToList();
                }
                // Count is read from the pageInfo object given to the business calls, while
                // TotalPage is the number of items in this result, such as 20 for a full page of
                // 20.
                response.Count = pageInfo.Count;
                response.TotalPage = data.Count;
                return response;
            }
        }

        /// <summary>
        /// Clase Response del command GetItemsCommand
        /// </summary>
        [DataContract]
        public class Response : ListDataInfo<ItemData>
        {
            /// <summary>
            /// Gets or sets the total page
            /// </summary>
            [DataMember(Name = "totalPage")]
            public int TotalPage { get; set; }            
        }

        /// <summary>
        /// Clase Request del command GetItemsCommand
        /// </summary>
        [DataContract]
        public class Request : BasicSearchInfo, IRequest<Response>
        {
            /// <summary>Gets or sets a search criteria</summary>
            /// <value>The search criteria</value>            
            [DataMember(Name = "criteria")]
            public List<SearchCriteria> Criteria { get; set; }

            /// <summary>Gets or sets a FilterText</summary>
            /// <value>The filter text</value>
            [DataMember(Name = "filterText")]
            public string FilterText { get; set; }

            /// <summary>Gets or sets the Projects</summary>
            /// <value>The projects</value>
            [DataMember(Name = "projects")]
            public List<Projects> Projects { get; set; }

            /// <summary>Gets or sets the Types</summary>
            /// <value>The Types</value>
            [DataMember(Name = "types")]
            public List<Type> Types { get; set; }

            /// <summary>Gets or sets the Id of the entity by which to search</summary>
            /// <value>The Id value</value>
            [DataMember(Name = "viewId")]
            [Required]            
            public int ViewId { get; set; }

            /// <summary>Gets or sets the Language enabled</summary>
            [DataMember(Name = "language")]
            [Enumeration]
            public Language Language { get; set; }

            /// <summary>Gets or sets the Order</summary>
            /// <value>The Order value</value>
            [DataMember(Name = "order")]
            public string Order { get; set; }

            /// <summary>Gets or sets the Repository</summary>
            /// <value>The Repository value</value>
            [DataMember(Name = "repository")]
            public string Repository { get; set; }

            /// <summary>Gets or sets the Repository</summary>
            /// <value>The Repository value</value>
            [DataMember]
            [Enumeration]
            public RepositoryType _Repository { get; set; }

            /// <summary>Gets or sets the level</summary>
            /// <value>The level value</value>
            [DataMember(Name = "level")]
            public int? Level { get; set; }
        }

        /// <summary>
        /// A Projects.
        /// </summary>
        [DataContract]
        public class Projects
        {
            /// <summary>
            /// Gets or sets the project
            /// </summary>
            [DataMember(Name = "project")]
            public int? Project { get; set; }
        }

        /// <summary>
        /// A Type.
        /// </summary>
        [DataContract]
        public class Type
        {
            /// <summary>
            /// Gets or sets the Item type
            /// </summary>
            [DataMember(Name = "itemType")]
            public RenlazaType ItemType { get; set; }
        }
    }
}

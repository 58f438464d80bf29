/*
 * Returns one page of items for a single board column: either the items of one responsible person
 * or the items in one state, within the view given by Id. The handler translates the request's
 * sort direction, page number and page size into a PageInfo and converts the optional type and
 * project lists into arrays. It builds a single equality filter on ResponsibleId or StateId using
 * GenericId, then runs View or ViewBasic depending on the view id. Construct maps the rows into
 * ItemData, which are wrapped in one Item that also carries the column's heading data and a count
 * read from the PageInfo. The response holds at most one Item.
 */
namespace Renlaza.Application.Services.View
{
    #region Using Directives

    using Renlaza.ASDK.Entities;
    using Renlaza.ASDK.Interfaces;
    using Renlaza.ASMS.Business;
    using Renlaza.ASMS.Entities;
    using Renlaza.ASMS.Interfaces;
    using Renlaza.Common.Entities;
    using Renlaza.Common.Util;
    using MediatR;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    #endregion

    /// <summary>
    /// Class GetItemsByBoardCommand
    /// </summary>
    public class GetItemsByBoardCommand
    {
        /// <summary>
        /// Copies each ItemInfo into an ItemData in list order. The type is sent twice, as its
        /// numeric enum value and as the enum name from ToString; OpenedDate is converted to a long
        /// by Date.DateToLong, and the revision goes out as itemVersion.
        /// </summary>
        internal static List<ItemData> Construct(List<ItemInfo> listObj)
        {
            List<ItemData> list = new List<ItemData>();
            foreach (ItemInfo temp in listObj)
            {
                ItemData item = new ItemData();
                item.BackgroundColorRgb = temp.BackgroundColorRgb;
                item.CategoryId = temp.CategoryId;
                item.CategoryName = temp.CategoryName;
                item.EstimatedTime = temp.EstimatedTime;
                item.foregroundColorRgb = temp.ForegroundColorRgb;
                item.GroupId = temp.GroupId;
                item.GroupName = temp.GroupName;
                item.Id = temp.Id;
                item.IdByProject = temp.IdbyProject;
                item.ItemTypeId = (int)temp.Type;
                item.ItemTypeName = temp.Type.ToString();
                item.ItemVersion = temp.Rev;
                item.ModelId = temp.ModelId;
                item.ModelName = temp.ModelName;
                item.OpenedDate = Renlaza.Application.Services.Utils.Date.DateToLong(temp.OpenedDate);
                item.Progress = temp.CurrentProgress;
                item.ProjectId = temp.ProjectId;
                item.ProjectName = temp.ProjectName;
                item.ResponsibleId = temp.ResponsibleId;
                item.ResponsibleName = temp.ResponsibleName;
                item.StateId = temp.StateId;
                item.StateName = temp.StateName;
                item.subject = temp.Subject;
                list.Add(item);
            }

            return list;
        }

        public GetItemsByBoardCommand()
        {
        }

        /// <summary>
        /// Class Handler
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            public Response Handle(Request message)
            {
                Response response = new Response();

                IItems iItems = Factory.Resolve<IItems>();

                List<SearchCondition> filters = null;
                int[] projects = null;

                RenlazaType[] types = null;
                RepositoryType repository = RepositoryType.Main;
                // The request's sort direction is turned into the text Asc or Desc and parsed into
                // the ASMS SortDirectionCode, bridging the two enums of that name by text. Any
                // other direction value leaves the text empty when it reaches the parser.
                string order = string.Empty;

                switch (message.SortDirection)
                {
                    case Common.Entities.SortDirectionCode.Ascending:
                        order = "Asc";
                        break;

                    case Common.Entities.SortDirectionCode.Descending:
                        order = "Desc";
                        break;
                }

                // The request's StartIndex is a page number and is scaled to a row offset:
                // StartIndex 2 with PageSize 25 gives 50, the first row of the third page.
                PageInfo page = new PageInfo
                {
                    Direction = Validator.ParseEnum<ASMS.Entities.SortDirectionCode>(order, "sortDirection"),
                    OrderBy = message.ColumnOrder,
                    PageSize = message.PageSize,
                    StartIndex = message.StartIndex * message.PageSize,
                };

                // Empty or missing type and project lists leave the arrays null; a project entry
                // with no value makes Value throw.
                if (message.Types != null && message.Types.Count > 0)
                {
                    types = new RenlazaType[message.Types.Count];
                    int pos = 0;
                    foreach (Type item in message.Types)
                    {
                        types[pos] = item.ItemType;
                        pos++;
                    }
                }

                if (message.Projects != null && message.Projects.Count > 0)
                {
                    projects = new int[message.Projects.Count];
                    int pos = 0;
                    foreach (Projects item in message.Projects)
                    {
                        projects[pos] = item.Project.Value;
                        pos++;
                    }
                }

                // Data is created before the switch, so the response always has a list. It stays
                // empty when the query finds nothing, when the state is final, or when Board is
                // neither handled value.
                response.Data = new List<Item>();
                Item itemCounter = null;

                switch (message.Board)
                {
                    case Board.Specialist:

                        // The filter pins the query to one responsible person: field
                        // ResponsibleId, operator ==, value GenericId as text. For GenericId 12,
                        // both Value and ValueName are "12".
                        filters = new List<SearchCondition>();
                        SearchCondition scSpecialist = new SearchCondition() { FieldName = "ResponsibleId", FieldValue = "ResponsibleId", OperatorName = "==", OperatorValue = "==", Value = message.GenericId.ToString(), ValueName = message.GenericId.ToString() };
                        filters.Add(scSpecialist);

                        List<ItemInfo> resultSpecialist = null;

                        // A view Id of -7 is queried with View and every other Id with ViewBasic;
                        // both receive the same filters, text, projects, types and page.
                        if (message.Id.Equals(-7))
                        {
                            resultSpecialist = iItems.View(message.Id, filters, message.FilterText, projects, types, page, repository);
                        }
                        else
                        {
                            resultSpecialist = iItems.ViewBasic(message.Id, filters, message.FilterText, projects, types, page, repository);
                        }

                        itemCounter = new Item();

                        // The heading id and name come from the first row of a query filtered on
                        // this responsible person. Count is read from page.Count rather than from
                        // the number of rows returned, so it can differ from List's length.
                        if (resultSpecialist.Count > 0)
                        {
                            itemCounter.Id = resultSpecialist[0].ResponsibleId;
                            itemCounter.Name = resultSpecialist[0].ResponsibleName;
                            itemCounter.List = Construct(resultSpecialist);
                            itemCounter.Count = page.Count;

                            response.Data.Add(itemCounter);
                            response.Count = 1;
                        }

                        break;

                    case Board.State:

                        // The state is loaded first, and a final state skips the query entirely,
                        // so a final-state column comes back with no Item and Count left
                        // unchanged.
                        var stateValidation = Factory.Resolve<IStatus>().GetObject(message.GenericId);

                        if (!stateValidation.IsFinal)
                        {
                            filters = new List<SearchCondition>();
                            SearchCondition scState = new SearchCondition() { FieldName = "StateId", FieldValue = "StateId", OperatorName = "==", OperatorValue = "==", Value = message.GenericId.ToString(), ValueName = message.GenericId.ToString() };
                            filters.Add(scState);

                            List<ItemInfo> resultState = null;

                            // Same -7 split between View and ViewBasic as in the specialist case.
                            if (message.Id.Equals(-7))
                            {
                                resultState = iItems.View(message.Id, filters, message.FilterText, projects, types, page, repository);
                            }
                            else
                            {
                                resultState = iItems.ViewBasic(message.Id, filters, message.FilterText, projects, types, page, repository);
                            }

                            itemCounter = new Item();

                            // The heading for a state column takes the state id and name, the item
                            // type as number and name, and the model from the first row; the type
                            // name comes from Type.ToString, as ItemTypeName does in Construct.
                            if (resultState.Count > 0)
                            {
                                itemCounter.Id = resultState[0].StateId;
                                itemCounter.ItemType = resultState[0].Type.ToString();
                                itemCounter.ItemTypeId = (int)resultState[0].Type;
                                itemCounter.Name = resultState[0].StateName;
                                itemCounter.ModelId = resultState[0].ModelId;
                                itemCounter.ModelName = resultState[0].ModelName;
                                itemCounter.List = Construct(resultState);
                                itemCounter.Count = page.Count;

                                response.Data.Add(itemCounter);
                                // Count is 1 because the response carries one board column, while
                                // that Item's own Count holds the value from page.Count.
                                response.Count = 1;
                            }
                        }

                        break;
                }

                return response;
            }
        }

        /// <summary>
        /// Class Request
        /// </summary>
        [DataContract]
        public class Request : BasicSearchInfo, IRequest<Response>
        {
            #region Properties

            /// <summary>
            /// Id, Board and GenericId have no DataMember attribute, so they sit outside the data
            /// contract. GenericId is read as a responsible id or a state id depending on Board.
            /// </summary>
            public int Id { get; set; }

            public Board Board { get; set; }

            public int GenericId { get; set; }

            /// <summary>
            /// Free text passed unchanged to View or ViewBasic.
            /// </summary>
            [DataMember(Name = "filterText")]
            public string FilterText { get; set; }

            [DataMember(Name = "projects")]
            public List<Projects> Projects { get; set; }

            [DataMember(Name = "types")]
            public List<Type> Types { get; set; }

            #endregion Properties
        }

        /// <summary>
        /// Class Response
        /// </summary>
        public class Response : ListDataInfo<Item>
        {
        }

        /// <summary>
        /// One board column: heading data plus the page of items in it. ItemType and ItemTypeId
        /// stay at their defaults for specialist columns.
        /// </summary>
        [DataContract]

        public class Item
        {
            /// <summary>
            /// Gets or Sets
            /// </summary>
            [DataMember(Name = "count")]
            public int Count { get; set; }

            /// <summary>
            /// Gets or Sets
            /// </summary>
            [DataMember(Name = "id")]
            public int? Id { get; set; }

            /// <summary>
            /// Gets or Sets
            /// </summary>
            [DataMember(Name = "itemType")]
            public string ItemType { get; set; }

            /// <summary>
            /// Gets or Sets
            /// </summary>
            [DataMember(Name = "itemTypeId")]
            public int ItemTypeId { get; set; }

            /// <summary>
            /// The page of mapped rows, serialized as itemList.
            /// </summary>
            [DataMember(Name = "itemList")]
            public List<ItemData> List { get; set; }

            /// <summary>
            /// Gets or Sets
            /// </summary>
            [DataMember(Name = "modelId")]
            public int? ModelId { get; set; }

            /// <summary>
            /// Gets or Sets
            /// </summary>
            [DataMember(Name = "modelName")]
            public string ModelName { get; set; }

            /// <summary>
            /// Gets or Sets
            /// </summary>
            [DataMember(Name = "name")]
            public string Name { get; set; }
        }

        /// <summary>
        /// Per-item row sent to the client, filled only by Construct. The properties
        /// foregroundColorRgb and subject keep lower-case names, but their wire names come from
        /// DataMember as for the others.
        /// </summary>
        [DataContract]
        public class ItemData
        {
            #region Properties

            /// <summary>
            /// Gets or Sets
            /// </summary>

            [DataMember(Name = "backgroundColorRgb")]
            public string BackgroundColorRgb { get; set; }

            /// <summary>
            /// Gets or Sets
            /// </summary>
            [DataMember(Name = "categoryId")]
            public int? CategoryId { get; set; }

            /// <summary>
            /// Gets or Sets
            /// </summary>
            [DataMember(Name = "categoryName")]
            public string CategoryName { get; set; }

            /// <summary>
            /// Gets or Sets
            /// </summary>
            [DataMember(Name = "estimatedTime")]
            public double? EstimatedTime { get; set; }

            /// <summary>
            /// Gets or Sets
            /// </summary>
            [DataMember(Name = "foregroundColorRgb")]
            public string foregroundColorRgb { get; set; }

            /// <summary>
            /// Gets or Sets
            /// </summary>
            [DataMember(Name = "groupId")]
            public int? GroupId { get; set; }

            /// <summary>
            /// Gets or Sets
            /// </summary>
            [DataMember(Name = "groupName")]
            public string GroupName { get; set; }

            /// <summary>
            /// Gets or Sets
            /// </summary>
            [DataMember(Name = "id")]
            public int Id { get; set; }

            /// <summary>
            /// Gets or Sets
            /// </summary>
            [DataMember(Name = "idByProject")]
            public string IdByProject { get; set; }

            /// <summary>
            /// Gets or Sets
            /// </summary>
            [DataMember(Name = "itemTypeId")]
            public int ItemTypeId { get; set; }

            /// <summary>
            /// Gets or Sets
            /// </summary>
            [DataMember(Name = "itemTypeName")]
            public string ItemTypeName { get; set; }

            /// <summary>
            /// Gets or Sets
            /// </summary>
            [DataMember(Name = "itemVersion")]
            public int? ItemVersion { get; set; }

            /// <summary>
            /// Gets or Sets
            /// </summary>
            [DataMember(Name = "modelId")]
            public int? ModelId { get; set; }

            /// <summary>
            /// Gets or Sets
            /// </summary>
            [DataMember(Name = "modelName")]
            public string ModelName { get; set; }

            /// <summary>
            /// Gets or Sets
            /// </summary>
            [DataMember(Name = "openedDate")]
            public long? OpenedDate { get; set; }

            /// <summary>
            /// Gets or Sets
            /// </summary>
            [DataMember(Name = "progress")]
            public double? Progress { get; set; }

            /// <summary>
            /// Gets or Sets
            /// </summary>
            [DataMember(Name = "projectId")]
            public int? ProjectId { get; set; }

            /// <summary>
            /// Gets or Sets
            /// </summary>
            [DataMember(Name = "projectName")]
            public string ProjectName { get; set; }

            /// <summary>
            /// Gets or Sets
            /// </summary>
            [DataMember(Name = "responsibleId")]
            public int? ResponsibleId { get; set; }

            /// <summary>
            /// Gets or Sets
            /// </summary>
            [DataMember(Name = "responsibleName")]
            public string ResponsibleName { get; set; }

            /// <summary>
            /// Gets or Sets
            /// </summary>
            [DataMember(Name = "stateId")]
            public int? StateId { get; set; }

            /// <summary>
            /// Gets or Sets
            /// </summary>
            [DataMember(Name = "stateName")]
            public string StateName { get; set; }

            /// <summary>
            /// Gets or Sets
            /// </summary>
            [DataMember(Name = "subject")]
            public string subject { get; set; }
            #endregion Properties
        }

        [DataContract]
        public class Projects
        {
            #region Properties

            /// <summary>
            /// Project id to include; it must be set, since the handler reads Value directly.
            /// </summary>
            [DataMember(Name = "project")]
            public int? Project { get; set; }

            #endregion Properties
        }

        [DataContract]
        public class Type
        {
            #region Properties

            /// <summary>
            /// Item type to include; copied into the types array in list order.
            /// </summary>
            [DataMember(Name = "itemType")]
            public RenlazaType ItemType { get; set; }

            #endregion Properties
        }

        /// <summary>
        /// Enum for Board.
        /// </summary>
        public enum Board
        {
            /// <summary>
            /// Specialist selects by responsible person and State by state; any other value matches
            /// no case and returns an empty list.
            /// </summary>
            Specialist,
            State
        }
    }
}

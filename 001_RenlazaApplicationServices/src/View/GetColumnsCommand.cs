/*
 * Builds the column list for a stored view. The handler first loads the view to learn its model.
 * It then fetches the list-view search fields for that model and the requested item type, and
 * fetches the view's selected columns. ConstructList joins the two lists by field id, keeping only
 * columns whose field exists, taking each column's type from that field and rewriting a few names
 * and members. The response carries the joined columns plus a count taken from the selection list.
 */
namespace Renlaza.Application.Services.View
{
    #region Using Directives

    using Renlaza.ASDK.Interfaces;
    using Renlaza.ASMS.Business;
    using Renlaza.ASMS.Entities;
    using Renlaza.ASMS.Interfaces;
    using Renlaza.Common.Entities;
    using Renlaza.Common.Util;
    using MediatR;
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    #endregion

    using ASDKEntities = Renlaza.ASDK.Entities;
    using ASMSEntities = Renlaza.ASMS.Entities;

    /// <summary>
    /// Class GetColumnsCommand
    /// </summary>
    public static class GetColumnsCommand
    {
        /// <summary>
        /// Walks the selected columns in their given order and finds each one's search field by
        /// matching the field Id to the column's ColumnId. Find returns the first match, and
        /// columns with no match are dropped, so the result can be shorter than columnsView. Every
        /// property except Type is copied from the selection row; Type comes from the matched
        /// field.
        /// </summary>
        public static List<Column> ConstructList(List<ASMSEntities.SearchField> fields, List<ASDKEntities.ViewSelectInfo> columnsView)
        {
            List<Column> list = new List<Column>();
            ASMSEntities.SearchField searchField = null;

            foreach (var item in columnsView)
            {
                searchField = fields.Find(x => x.Id.Equals(item.ColumnId));
                if (searchField != null)
                {
                    Column column = new Column();
                    column.Id = item.Id;
                    column.Member = item.Member;
                    column.Name = item.Name;
                    column.Key = item.Key;
                    column.ColumnId = item.ColumnId;
                    column.ViewId = item.ViewId;
                    column.Position = item.Position;
                    column.Type = searchField.Type;

                    // Fixed per-name adjustments run after copying. A column named BusinessArea is
                    // renamed to UnitName. For CiAssetTag, ExpectedDate, Progress and Time, Member
                    // is overwritten with the column name, so a row named Progress ends with
                    // Member Progress whatever member was stored. Other names pass through
                    // unchanged.
                    switch (column.Name)
                    {
                        case "BusinessArea":
                            column.Name = "UnitName";
                            break;

                        case "CiAssetTag":
                            column.Member = "CiAssetTag";
                            break;

                        case "ExpectedDate":
                            column.Member = "ExpectedDate";
                            break;

                        case "Progress":
                            column.Member = "Progress";
                            break;

                        case "Time":
                            column.Member = "Time";
                            break;
                    }

                    list.Add(column);
                }
            }

            return list;
        }

        /// <summary>
        /// Class Handler
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            public Response Handle(Request message)
            {
                Response response = new Response();

                IView iViews = Factory.Resolve<IView>();
                IInterfaces iInterfaces = Factory.Resolve<IInterfaces>();

                List<ASMSEntities.SearchField> listFields = null;
                List<ASDKEntities.ViewSelectInfo> listSelect = null;
                // The view is read first because its ModelId selects which search fields are
                // listed; the fields are filtered by that model, the request's item type and the
                // list-view interface type.
                ASDKEntities.ViewInfo viewinfo = iViews.GetObject(message.ViewId);
                listFields = iInterfaces.ListSearchFieldbyModel((int)viewinfo.ModelId, message.ItemType, InterfaceType.ListView);
                listSelect = iViews.ListSelect(message.ViewId);
                response.Data = GetColumnsCommand.ConstructList(listFields, listSelect);
                // Count is the number of selected columns, not of returned columns, so it exceeds
                // Data's length whenever ConstructList drops a column that has no matching field.
                response.Count = listSelect.Count;

                return response;
            }
        }

        /// <summary>
        /// Class Request
        /// </summary>
        public class Request : IRequest<Response>
        {
            [Required]
            public int ViewId { get; set; }

            [Required]
            public RenlazaType ItemType { get; set; }
        }

        /// <summary>
        /// Class Response
        /// </summary>
        [DataContract]
        public class Response : ListDataInfo<Column>
        {
        }

        /// <summary>
        /// Column description sent back to the caller; the wire names are the camel-case DataMember
        /// names.
        /// </summary>
        [DataContract]
        public class Column
        {
            #region Properties

            /// <summary>
            /// Gets or Sets
            /// </summary>
            [DataMember(Name = "columnId")]
            public int ColumnId { get; set; }

            /// <summary>
            /// Gets or Sets
            /// </summary>
            [DataMember(Name = "id")]
            public int Id { get; set; }

            /// <summary>
            /// Gets or Sets
            /// </summary>
            [DataMember(Name = "key")]
            public string Key { get; set; }

            /// <summary>
            /// Gets or Sets
            /// </summary>
            [DataMember(Name = "member")]
            public string Member { get; set; }

            /// <summary>
            /// Gets or Sets
            /// </summary>
            [DataMember(Name = "name")]
            public string Name { get; set; }

            /// <summary>
            /// Gets or Sets
            /// </summary>
            [DataMember(Name = "position")]
            public int? Position { get; set; }

            /// <summary>
            /// Gets or Sets
            /// </summary>
            [DataMember(Name = "viewId")]
            public int ViewId { get; set; }

            /// <summary>
            /// Data type of the column, taken from the matched search field rather than from the
            /// stored selection.
            /// </summary>
            [DataMember(Name = "type")]
            public FieldType Type { get; set; }
            #endregion Properties
        }
    }
}

/*
 * Lists one page of a client's items as response rows. Handle fills in defaults for repository,
 * sort column and sort direction, then turns the request's type, project and criteria lists into
 * the filter shapes IItems expects. It picks one of three IItems calls based on what the request
 * carries. On the first page, when a ConnectionStringV8 setting is present, it also queries
 * ItemUsdkBR and appends those rows. Every ItemInfo then passes through ConstructItem into an
 * ItemResponse, and the counts are copied into the Response.
 */
using Renlaza.Application.Services.BRAux;
using Renlaza.Application.Services.Entities;
using Renlaza.Application.Services.Utils;
using Renlaza.ASDK.Entities;
using Renlaza.ASDK.Interfaces;
using Renlaza.ASMS.Business;
using Renlaza.ASMS.Entities;
using Renlaza.Common.Entities;
using Renlaza.Common.Util;
using MediatR;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using ItemInfo = Renlaza.ASDK.Entities.ItemInfo;
using SortDirectionCode = Renlaza.ASMS.Entities.SortDirectionCode;

namespace Renlaza.Application.Services.Item
{
    /// <summary>
    /// Groups the request, handler and data contracts of the client item list; inside this class
    /// the nested Type below hides System.Type.
    /// </summary>
    public static class GetItemsByClientCommand
    {
        /// <summary>
        /// Copies an ItemInfo field by field into the serialized shape, and converts dates with
        /// Date.DateToLong into long? values. Building, City, Country, Department, ExpiredDate,
        /// Floor, Headquarter, Progress and Time are not set here and keep their defaults.
        /// </summary>
        internal static ItemResponse ConstructItem(ItemInfo item)
        {
            // IsV8 is derived rather than copied: it is true exactly when AddInt2 holds a value,
            // so rows with a null AddInt2 are reported as not V8.
            var itemResponse = new ItemResponse
            {
                AutorName = item.AuthorName,
                ItemType = item.Type,
                CategoryHierarchy = item.CategoryHierarchy,
                CategoryId = item.CategoryId,
                CategoryName = item.CategoryName,
                CiName = item.CiName,
                ClosedDate = Renlaza.Application.Services.Utils.Date.DateToLong(item.ClosedDate),
                CompanyName = item.CompanyName,
                CustomerName = item.CustomerName,
                ExpectedDate = Renlaza.Application.Services.Utils.Date.DateToLong(item.EstimatedDate),
                GroupName = item.GroupName,
                Id = item.Id,
                IdbyProject = item.IdbyProject,
                ImpactName = item.ImpactName,
                IsClosed = item.isClosed,
                ModelId = item.ModelId,
                ModelName = item.ModelName,
                PriorityName = item.PriorityName,
                ProjectId = item.ProjectId,
                ProjectName = item.ProjectName,
                ProviderName = item.ProviderName,
                Reason = item.ReasonName,
                RegistryTypeName = item.RegistryTypeName,
                ServiceName = item.ServiceName,
                SlaName = item.SlaName,
                StateId = item.StateId,
                StateName = item.StateName,
                Subject = item.Subject,
                UrgencyName = item.UrgencyName,
                RealDate = Renlaza.Application.Services.Utils.Date.DateToLong(item.RealDate),
                ResponsibleName = item.ResponsibleName,
                BackgroundColorRgb = item.BackgroundColorRgb,
                OpenedDate = Renlaza.Application.Services.Utils.Date.DateToLong(item.OpenedDate),
                ReceptorName = item.ReceptorName,
                FinalStateId = item.FinalStatus,
                IsV8 = item.AddInt2 != null
            };

            return itemResponse;
        }

        public class Handler : IRequestHandler<Request, Response>

        {
            /// <summary>
            /// Works in a fixed order. Defaults and enum parsing come first, because every store
            /// call needs pageInfo and _Repository. Then come the filters, the main query, and the
            /// optional second store, which changes pageInfo.Count before it is copied out.
            /// </summary>
            public Response Handle(Request message)
            {
                Response result = new Response();

                List<ItemInfo> items = null;
                List<SearchCondition> conditions = null;
                var soporte = Factory.Resolve<IItems>();
                int[] projects = null;
                RenlazaType[] types = null;

                // An empty or missing repository falls back to RepositoryType.Service; otherwise
                // ParseEnum reads the text under the name repository, and the result is kept in
                // _Repository for the store calls.
                if (string.IsNullOrEmpty(message.Repository))
                {
                    message._Repository = RepositoryType.Service;
                }
                else
                {
                    message._Repository = Validator.ParseEnum<RepositoryType>(message.Repository, "repository");
                }

                // Without a sort column the newest opened items come first, because the order
                // default below is DESC.
                if (string.IsNullOrEmpty(message.ColumnOrder))
                {
                    message.ColumnOrder = "OpenedDate";
                }

                if (string.IsNullOrEmpty(message.Order))
                {
                    message.Order = "DESC";
                }

                // StartIndex arrives as a page number and becomes a row offset: page 2 with
                // PageSize 20 gives StartIndex 40. Page 0 gives 0, which is the only offset that
                // lets the second store join in below.
                var pageInfo = new PageInfo
                {
                    StartIndex = message.StartIndex * message.PageSize,
                    OrderBy = message.ColumnOrder,
                    Direction = Validator.ParseEnum<SortDirectionCode>(message.Order, "order"),
                    PageSize = message.PageSize
                };

                // Types, Projects and Criteria may be omitted. A missing or empty list leaves the
                // filter null, which is passed on as no filter.
                if (message.Types != null && message.Types.Count > 0)
                {
                    // The array is sized to the list count and filled in list order, so the filter
                    // keeps the caller's ordering.
                    types = new RenlazaType[message.Types.Count];
                    var i = 0;
                    foreach (var type in message.Types)
                    {
                        types[i] = type.ItemType;
                        i++;
                    }
                }

                if (message.Projects != null && message.Projects.Count > 0)
                {
                    projects = new int[message.Projects.Count];
                    var i = 0;
                    foreach (var project in message.Projects)
                    {
                        // The cast from int? requires every entry to carry a Project value; a null
                        // Project makes the cast throw InvalidOperationException.
                        projects[i] = (int)project.Project;
                        i++;
                    }
                }

                // Criteria win over FilterText, and FilterText wins over a plain listing: a
                // request with both criteria and filterText is searched by the criteria alone.
                if (message.Criteria != null && message.Criteria.Count > 0)
                {
                    conditions = new List<SearchCondition>();
                    foreach (var criteria in message.Criteria)
                    {
                        // Each criterion is copied into a SearchCondition with the same six
                        // fields; projects and types still apply alongside the conditions.
                        var condition = new SearchCondition
                        {
                            FieldName = criteria.FieldName,
                            FieldValue = criteria.FieldValue,
                            OperatorName = criteria.OperatorName,
                            OperatorValue = criteria.OperatorValue,
                            Value = criteria.Value,
                            ValueName = criteria.ValueName
                        };

                        conditions.Add(condition);
                    }

                    items = soporte.SearchbyClient(conditions, projects, types, pageInfo, message._Repository);
                }
                else if (!string.IsNullOrEmpty(message.FilterText))
                {
                    items = soporte.SearchbyClient(message.FilterText, projects, types, pageInfo, message._Repository);
                }
                else
                {
                    // With no criteria and no filter text, the listing is narrowed only by
                    // projects and types, when given.
                    items = soporte.ListbyClient(projects, types, pageInfo, message._Repository);
                }

                // -------------------------------------------USDK--------------------------------------------------------//
                var settingUsdk = Factory.Resolve<ASMS.Interfaces.ISetting>();

                // The second store is consulted only when a ConnectionStringV8 value is configured
                // and the offset is zero, so its rows appear on the first page and never on later
                // pages.
                if (!string.IsNullOrEmpty(settingUsdk.GetValue<string>("ConnectionStringV8", ApplicationCode.RenlazaItsm)) && pageInfo.StartIndex == 0)
                {
                    var items_usk = new ItemUsdkBR();
                    List<ItemInfo> itemsUsdk = new List<ItemInfo>();

                    // This branch tests Search rather than FilterText, and the current user's
                    // value is passed in place of the projects filter.
                    if (!string.IsNullOrEmpty(message.Search))
                    {
                        itemsUsdk = items_usk.SearchItem(message.Search, ASMS.Entities.Generic.GetCurrentUser().Value, types, pageInfo, message._Repository);
                    }
                    else
                    {
                        itemsUsdk = items_usk.ListByClient(ASMS.Entities.Generic.GetCurrentUser().Value, types, pageInfo, message._Repository);
                    }
                    // Count grows by the number of appended rows: 57 from the main store plus 3
                    // here gives 60.
                    pageInfo.Count += itemsUsdk.Count();
                    // Appended rows follow the main store's rows and are not sorted against them,
                    // so the first page may hold more than PageSize rows.
                    items.AddRange(itemsUsdk);
                }
                // -------------------------------------------USDK--------------------------------------------------------//
                result.Data = items.Select(item => ConstructItem(item)).ToList();
                // Count carries whatever total pageInfo holds after the store calls, including any
                // second-store rows added above.
                result.Count = pageInfo.Count;
                // TotalPage is the number of rows in this response, not a page count: 20 main rows
                // plus 3 appended gives 23.
                result.TotalPage = items.Count;

                return result;
            }
        }

        /// <summary>
        /// Serialized shape of one listed item; the DataMember names fix the wire keys, so renaming
        /// a property keeps the contract but changing a Name breaks callers.
        /// </summary>
        [DataContract]
        public class ItemResponse
        {
            [DataMember(Name = "autorName")]
            public string AutorName { get; set; }

            [DataMember(Name = "backgroundColorRgb")]
            public string BackgroundColorRgb { get; set; }

            [DataMember(Name = "building")]
            public string Building { get; set; }

            [DataMember(Name = "categoryHierarchy")]
            public string CategoryHierarchy { get; set; }

            [DataMember(Name = "categoryId")]
            public int? CategoryId { get; set; }

            [DataMember(Name = "categoryName")]
            public string CategoryName { get; set; }

            [DataMember(Name = "ciName")]
            public string CiName { get; set; }

            [DataMember(Name = "city")]
            public string City { get; set; }

            /// <summary>
            /// The date fields hold long? values from Date.DateToLong rather than DateTime.
            /// </summary>
            [DataMember(Name = "closedDate")]
            public long? ClosedDate { get; set; }

            [DataMember(Name = "companyName")]
            public string CompanyName { get; set; }

            [DataMember(Name = "country")]
            public string Country { get; set; }

            [DataMember(Name = "customerName")]
            public string CustomerName { get; set; }

            [DataMember(Name = "department")]
            public string Department { get; set; }

            [DataMember(Name = "expectedDate")]
            public long? ExpectedDate { get; set; }

            [DataMember(Name = "expiredDate")]
            public long? ExpiredDate { get; set; }

            [DataMember(Name = "finalStateId")]
            public int? FinalStateId { get; set; }

            [DataMember(Name = "floor")]
            public string Floor { get; set; }

            [DataMember(Name = "groupName")]
            public string GroupName { get; set; }

            [DataMember(Name = "headquarter")]
            public string Headquarter { get; set; }

            [DataMember(Name = "id")]
            public int Id { get; set; }

            [DataMember(Name = "idByProject")]
            public string IdbyProject { get; set; }

            [DataMember(Name = "impactName")]
            public string ImpactName { get; set; }

            [DataMember(Name = "isClosed")]
            public bool IsClosed { get; set; }

            [DataMember(Name = "itemType")]
            public RenlazaType ItemType { get; set; }

            [DataMember(Name = "modelId")]
            public int? ModelId { get; set; }

            [DataMember(Name = "modelName")]
            public string ModelName { get; set; }

            [DataMember(Name = "openedDate")]
            public long? OpenedDate { get; set; }

            [DataMember(Name = "priorityName")]
            public string PriorityName { get; set; }

            [DataMember(Name = "progress")]
            public int? Progress { get; set; }

            [DataMember(Name = "projectId")]
            public int? ProjectId { get; set; }

            [DataMember(Name = "projectName")]
            public string ProjectName { get; set; }

            [DataMember(Name = "providerName")]
            public string ProviderName { get; set; }

            [DataMember(Name = "realDate")]
            public long? RealDate { get; set; }

            [DataMember(Name = "reason")]
            public string Reason { get; set; }

            [DataMember(Name = "receptorName")]
            public string ReceptorName { get; set; }

            [DataMember(Name = "registryTypeName")]
            public string RegistryTypeName { get; set; }

            [DataMember(Name = "responsibleName")]
            public string ResponsibleName { get; set; }

            [DataMember(Name = "serviceName")]
            public string ServiceName { get; set; }

            [DataMember(Name = "slaName")]
            public string SlaName { get; set; }

            [DataMember(Name = "stateId")]
            public int? StateId { get; set; }

            [DataMember(Name = "stateName")]
            public string StateName { get; set; }

            [DataMember(Name = "subject")]
            public string Subject { get; set; }

            [DataMember(Name = "time")]
            public int? Time { get; set; }

            [DataMember(Name = "urgencyName")]
            public string UrgencyName { get; set; }

            /// <summary>
            /// Valor que indica si el servicio ejecutado es una consulta en V8
            /// </summary>
            [DataMember(Name = "isV8")]
            public bool IsV8 { get; set; }
        }

        /// <summary>
        /// Search input for the handler; StartIndex, PageSize, ColumnOrder and Search are inherited
        /// from BasicSearchInfo.
        /// </summary>
        [DataContract]
        public class Request : BasicSearchInfo, IRequest<Response>
        {
            [DataMember(Name = "criteria")]
            public List<SearchCriteria> Criteria { get; set; }

            [DataMember(Name = "filterText")]
            public string FilterText { get; set; }

            [DataMember(Name = "itemType")]
            [Enumeration]
            public RenlazaType ItemType { get; set; }

            [DataMember(Name = "projectId")]
            public int ProjectId { get; set; }

            [DataMember(Name = "projects")]
            public List<Projects> Projects { get; set; }

            [DataMember(Name = "types")]
            public List<Type> Types { get; set; }

            /// <summary>
            /// Parsed by ParseEnum as a SortDirectionCode; the handler replaces an empty value with
            /// DESC.
            /// </summary>
            [DataMember(Name = "order")]
            public string Order { get; set; }

            /// <summary>
            /// Text form of the repository, which the handler parses into _Repository.
            /// </summary>
            [DataMember(Name = "repository")]
            public string Repository { get; set; }

            /// <summary>
            /// Has no DataMember, so the data contract serializer leaves it out; Handle always sets
            /// it before use.
            /// </summary>
            [Enumeration]
            public RepositoryType _Repository { get; set; }
        }

        [DataContract]
        public class Response : ListDataInfo<ItemResponse>
        {
            /// <summary>
            /// Number of rows in Data for this call, set from items.Count.
            /// </summary>
            [DataMember(Name = "totalpage")]
            public int TotalPage { get; set; }
        }

        /// <summary>
        /// One project filter entry; Project must be non-null whenever the list is sent.
        /// </summary>
        [DataContract]
        public class Projects
        {
            [DataMember(Name = "project")]
            public int? Project { get; set; }
        }

        [DataContract]
        public class Type
        {
            [DataMember(Name = "itemType")]
            public RenlazaType ItemType { get; set; }
        }
    }
}

// Stand-in for the maker's ASDK relation tables and query helpers: the records that tie items to items, CIs, articles,
// events, efforts and services to related records, kept in the stand-in's store, and the filtering the ASDK services share.
namespace Renlaza.ASDK.Business
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Reflection;
    using Renlaza.ASDK.Entities;
    using Renlaza.ASMS.Entities;
    using Renlaza.Stubs;

    /// <summary>
    /// A link from a parent item to a child item (tasks of a case, related cases...), of a relation type.
    /// </summary>
    internal class AsdkItemRelation
    {
        public int Id { get; set; }

        public int ParentId { get; set; }

        public int ChildId { get; set; }

        public int RelationTypeId { get; set; }
    }

    /// <summary>
    /// A link between an item and a configuration item, of a relation type.
    /// </summary>
    internal class AsdkItemCIRelation
    {
        public int Id { get; set; }

        public int ItemId { get; set; }

        public int CiId { get; set; }

        public int RelationTypeId { get; set; }
    }

    /// <summary>
    /// A link between an item and a knowledge base article, of a relation type.
    /// </summary>
    internal class AsdkItemArticleRelation
    {
        public int Id { get; set; }

        public int ItemId { get; set; }

        public int ArticleId { get; set; }

        public int RelationTypeId { get; set; }
    }

    /// <summary>
    /// A link between an item and an event, of a relation type.
    /// </summary>
    internal class AsdkItemEventRelation
    {
        public int Id { get; set; }

        public int ItemId { get; set; }

        public int EventId { get; set; }

        public int RelationTypeId { get; set; }
    }

    /// <summary>
    /// A link from a parent event to a child event, of a relation type.
    /// </summary>
    internal class AsdkEventRelation
    {
        public int Id { get; set; }

        public int ParentId { get; set; }

        public int ChildId { get; set; }

        public int RelationTypeId { get; set; }
    }

    /// <summary>
    /// Effort (in minutes) a specialist recorded on an item.
    /// </summary>
    internal class AsdkItemEffort
    {
        public int Id { get; set; }

        public int ItemId { get; set; }

        public int SpecialistId { get; set; }

        public double Minutes { get; set; }

        public DateTime Date { get; set; }
    }

    /// <summary>
    /// A record of some kind (user, company, group, CI, provider...) related to a service, with
    /// the SLA that holds for it (null: the service's own).
    /// </summary>
    internal class AsdkServiceRelation
    {
        public int Id { get; set; }

        public int ServiceId { get; set; }

        public int ItemId { get; set; }

        public RenlazaType ItemType { get; set; }

        public string ItemName { get; set; }

        public int? SlaId { get; set; }
    }

    /// <summary>
    /// Filtering, paging, text and condition matching and name look-ups shared by the ASDK services.
    /// </summary>
    internal static class AsdkQuery
    {
        private static readonly RenlazaType[][] Synonyms =
        {
            new[] { RenlazaType.Problem, RenlazaType.PROBLEM, RenlazaType.Problema, RenlazaType.ProblemManagment },
            new[] { RenlazaType.Incident, RenlazaType.INCIDENT },
            new[] { RenlazaType.Change, RenlazaType.CHANGE, RenlazaType.Changes, RenlazaType.ChangeManagment, RenlazaType.ChangeManagement },
            new[] { RenlazaType.Release, RenlazaType.Releases, RenlazaType.ReleaseManagment, RenlazaType.ReleaseMng },
            new[] { RenlazaType.Request, RenlazaType.ServiceRequest, RenlazaType.ServiceCall },
            new[] { RenlazaType.CI, RenlazaType.ConfigurationItem, RenlazaType.AssetCMDB, RenlazaType.CmdbCatalogCI },
            new[] { RenlazaType.User, RenlazaType.Client, RenlazaType.Customer, RenlazaType.Contact },
            new[] { RenlazaType.Company },
            new[] { RenlazaType.Provider, RenlazaType.Supplier },
            new[] { RenlazaType.Service, RenlazaType.ServiceSLM },
            new[] { RenlazaType.Article, RenlazaType.Articles, RenlazaType.KnowlegeBase, RenlazaType.Knowledge },
        };

        /// <summary>
        /// True when the two types name the same kind of record (Problem and PROBLEM, Change and Changes...).
        /// </summary>
        internal static bool SameKind(RenlazaType a, RenlazaType b)
        {
            return a == b || Synonyms.Any(x => x.Contains(a) && x.Contains(b));
        }

        /// <summary>
        /// True when the kinds are not given (null or empty) or the type is one of them.
        /// </summary>
        internal static bool OfKinds(RenlazaType type, IEnumerable<RenlazaType> kinds)
        {
            return kinds == null || !kinds.Any() || kinds.Any(x => SameKind(type, x));
        }

        /// <summary>
        /// True when a record open or closed belongs to the repository: Open and Opened hold the
        /// open ones, Closed the closed ones, every other repository all of them.
        /// </summary>
        internal static bool InRepository(bool isClosed, RepositoryType? repository)
        {
            switch (repository)
            {
                case RepositoryType.Open:
                case RepositoryType.Opened:
                    return !isClosed;
                case RepositoryType.Closed:
                    return isClosed;
                default:
                    return true;
            }
        }

        /// <summary>
        /// True when the criteria is empty or each of its words is in one of the texts, ignoring case.
        /// </summary>
        internal static bool HasText(string criteria, params string[] texts)
        {
            if (string.IsNullOrWhiteSpace(criteria))
            {
                return true;
            }

            return criteria.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries)
                .All(word => texts.Any(x => x != null && x.IndexOf(word, StringComparison.OrdinalIgnoreCase) >= 0));
        }

        /// <summary>
        /// The kind of record (article, CI, event or alert) that the request in hand is about: the
        /// last segment of the address of the service that serves it (.../article, .../ci...) read
        /// as a type name. Null outside a request and for every other service (items, tasks, files...).
        /// </summary>
        internal static RenlazaType? RequestKind()
        {
            var address = System.ServiceModel.OperationContext.Current?.EndpointDispatcher?.EndpointAddress?.Uri;
            var segment = address?.Segments.LastOrDefault()?.Trim('/');
            RenlazaType kind;
            return !string.IsNullOrEmpty(segment) && char.IsLetter(segment[0]) && Enum.TryParse(segment, true, out kind)
                && OwnRecords.Any(x => SameKind(kind, x)) ? kind : (RenlazaType?)null;
        }

        /// <summary>
        /// The kinds of record kept in their own lists rather than among the items.
        /// </summary>
        private static readonly RenlazaType[] OwnRecords = { RenlazaType.Article, RenlazaType.CI, RenlazaType.Event, RenlazaType.Alert };

        /// <summary>
        /// The record of that kind with that Id, as an item of that kind (as stored for items,
        /// else a new one with its subject, state and closed state), or null: articles, CIs,
        /// events and alerts from their own lists, the other kinds from the items, whose type must
        /// be of the kind; with no kind, the item with that Id of any type.
        /// </summary>
        internal static ItemInfo Record(RenlazaType? kind, int id)
        {
            if (kind == null)
            {
                return Store.Find<ItemInfo>(id);
            }

            if (SameKind(kind.Value, RenlazaType.Article))
            {
                var article = Store.Find<ASS.Entities.ArticleInfo>(id);
                return article == null ? null : new ItemInfo
                {
                    Id = article.Id,
                    Type = kind.Value,
                    Subject = article.Title,
                    Description = article.Description,
                    ProjectId = article.ProjectId,
                    StateId = article.StateId,
                    isClosed = article.StateId.HasValue && Store.Find<StatusInfo>(article.StateId)?.IsFinal == true,
                    AuthorId = article.AuthorId,
                    ResponsibleId = article.ResponsibleId,
                    GroupId = article.GroupId,
                    CreatedDate = article.OpenedDate,
                };
            }

            if (SameKind(kind.Value, RenlazaType.CI))
            {
                var ci = Store.Find<CMDB.Entities.CIInfo>(id);
                return ci == null ? null : new ItemInfo
                {
                    Id = ci.Id,
                    Type = kind.Value,
                    Subject = ci.Name,
                    Description = ci.Description,
                    StateId = ci.StateId,
                    isClosed = ci.isClosed == true,
                    AuthorId = ci.AuthorId,
                    ResponsibleId = ci.ResponsibleId,
                    CreatedDate = ci.CreatedDate,
                };
            }

            if (SameKind(kind.Value, RenlazaType.Event))
            {
                var record = Store.Find<Entities.EventInfo>(id);
                return record == null ? null : new ItemInfo
                {
                    Id = record.Id,
                    Type = kind.Value,
                    Subject = record.SourceName,
                    Description = record.Description,
                    ProjectId = record.ProjectId,
                    StateId = record.StateId,
                    isClosed = record.isClosed,
                    ResponsibleId = record.ResponsibleId,
                    GroupId = record.GroupId,
                    CiId = record.CiId,
                    CreatedDate = record.CreatedDate,
                };
            }

            if (kind == RenlazaType.Alert)
            {
                var alert = Store.Find<Common.Entities.AlertInfo>(id);
                return alert == null ? null : new ItemInfo
                {
                    Id = alert.Id,
                    Type = kind.Value,
                    Subject = alert.Title,
                    Description = alert.Description,
                    ProjectId = alert.ProjectId,
                    CreatedDate = alert.CreationDate,
                };
            }

            var item = Store.Find<ItemInfo>(id);
            return item != null && SameKind(item.Type, kind.Value) ? item : null;
        }

        /// <summary>
        /// A copy (its lists copied too), so that callers changing what they read do not change the store.
        /// </summary>
        internal static T Copy<T>(T item) where T : class
        {
            if (item == null)
            {
                return null;
            }

            var copy = (T)CloneMethod.Invoke(item, null);
            foreach (var property in typeof(T).GetProperties().Where(x => x.CanWrite && x.PropertyType.IsGenericType
                && x.PropertyType.GetGenericTypeDefinition() == typeof(List<>)))
            {
                var list = property.GetValue(item, null);
                if (list != null)
                {
                    property.SetValue(copy, Activator.CreateInstance(property.PropertyType, list), null);
                }
            }

            return copy;
        }

        private static readonly MethodInfo CloneMethod = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);

        /// <summary>
        /// Sorts by the page's OrderBy property (when the type has it), sets page.Count to the
        /// number of rows and gives those from StartIndex, PageSize of them (all when 0 or no page).
        /// </summary>
        internal static List<T> Page<T>(IEnumerable<T> rows, PageInfo page)
        {
            var list = rows.ToList();
            if (page == null)
            {
                return list;
            }

            page.Count = list.Count;
            var property = string.IsNullOrEmpty(page.OrderBy) ? null : Property(typeof(T), page.OrderBy);
            if (property != null)
            {
                var comparer = Comparer<object>.Create(CompareValues);
                list = page.Direction == SortDirectionCode.Desc
                    ? list.OrderByDescending(x => property.GetValue(x, null), comparer).ToList()
                    : list.OrderBy(x => property.GetValue(x, null), comparer).ToList();
            }

            IEnumerable<T> result = list.Skip(Math.Max(page.StartIndex, 0));
            return (page.PageSize > 0 ? result.Take(page.PageSize) : result).ToList();
        }

        /// <summary>
        /// True when the record meets every condition (see <see cref="Matches(object, SearchCondition)"/>).
        /// </summary>
        internal static bool Matches(object record, IEnumerable<SearchCondition> conditions)
        {
            return conditions == null || conditions.All(x => x == null || Matches(record, x));
        }

        /// <summary>
        /// True when the record's field (the property named by FieldValue or FieldName, or the
        /// additional field with that id or name) compares to the condition's value (Value, else
        /// ValueName; quotes and DateTime.Parse("...") are taken off, and a doubled quote inside
        /// stands for one) as its operator says (==, !=, &gt;, &lt;, &gt;=, &lt;=, like/contains,
        /// startswith, endswith). A condition without a value filters nothing; one on a field the
        /// record lacks matches nothing.
        /// </summary>
        internal static bool Matches(object record, SearchCondition condition)
        {
            var values = new[] { condition.Value, condition.ValueName }.Where(x => !string.IsNullOrEmpty(x)).Select(Unwrap).ToList();
            if (values.Count == 0)
            {
                return true;
            }

            object actual;
            if (!TryRead(record, condition.FieldValue, out actual) && !TryRead(record, condition.FieldName, out actual))
            {
                return false;
            }

            var op = (condition.OperatorValue ?? condition.OperatorName ?? "==").Trim().ToLowerInvariant();
            var text = actual == null ? null : Convert.ToString(actual, CultureInfo.InvariantCulture);
            switch (op)
            {
                case "!=":
                case "<>":
                    return Compare(actual, values[0]) != 0;
                case ">":
                    return Compare(actual, values[0]) > 0;
                case "<":
                    return Compare(actual, values[0]) < 0;
                case ">=":
                    return Compare(actual, values[0]) >= 0;
                case "<=":
                    return Compare(actual, values[0]) <= 0;
                case "like":
                case "contains":
                case "%":
                    return text != null && values.Any(x => text.IndexOf(x.Trim('%'), StringComparison.OrdinalIgnoreCase) >= 0);
                case "startswith":
                    return text != null && values.Any(x => text.StartsWith(x, StringComparison.OrdinalIgnoreCase));
                case "endswith":
                    return text != null && values.Any(x => text.EndsWith(x, StringComparison.OrdinalIgnoreCase));
                default:
                    return values.Any(x => Compare(actual, x) == 0);
            }
        }

        /// <summary>
        /// Replaces the stored additional field values of the record (ItemId, Type, FieldId) with the
        /// given ones; open streams are not kept.
        /// </summary>
        internal static void SaveAdditionals(List<FieldDataInfo> additionals, int id, RenlazaType type)
        {
            if (additionals == null)
            {
                return;
            }

            var table = Store.Table<FieldDataInfo>();
            foreach (var field in additionals.Where(x => x != null))
            {
                field.ItemId = id;
                field.Type = type;
                field.InputStream = null;
                lock (table)
                {
                    table.RemoveAll(x => x.ItemId == id && x.Type == type && x.FieldId == field.FieldId);
                    table.Add(field);
                }
            }
        }

        /// <summary>
        /// The name of a user, a group, a status... by its Id, or null.
        /// </summary>
        internal static string UserName(int? id)
        {
            return id > 0 ? Store.Find<UserInfo>(id)?.Name : null;
        }

        internal static string GroupName(int? id)
        {
            return id > 0 ? Store.Find<GroupInfo>(id)?.Name : null;
        }

        internal static string ProjectName(int? id)
        {
            return id > 0 ? Store.Find<ProjectInfo>(id)?.Name : null;
        }

        internal static string CompanyName(int? id)
        {
            return id > 0 ? Store.Find<CompanyInfo>(id)?.Name : null;
        }

        internal static string CiName(int? id)
        {
            return id > 0 ? Store.Find<CMDB.Entities.CIInfo>(id)?.Name : null;
        }

        internal static string ServiceName(int? id)
        {
            return id > 0 ? Store.Find<ServiceInfo>(id)?.Name : null;
        }

        internal static string SlaName(int? id)
        {
            return id > 0 ? Store.Find<SlaInfo>(id)?.Name : null;
        }

        /// <summary>
        /// The name of the record of that kind with that Id (users, companies, providers, groups,
        /// CIs, services, contracts, projects), or null for kinds the store does not name.
        /// </summary>
        internal static string NameOf(RenlazaType kind, int id)
        {
            if (SameKind(kind, RenlazaType.User) || kind == RenlazaType.UserAgent || kind == RenlazaType.Technician)
            {
                return UserName(id);
            }

            if (SameKind(kind, RenlazaType.Company) || SameKind(kind, RenlazaType.Provider))
            {
                return CompanyName(id);
            }

            if (kind == RenlazaType.Group || kind == RenlazaType.Work_Team)
            {
                return GroupName(id);
            }

            if (SameKind(kind, RenlazaType.Service))
            {
                return ServiceName(id);
            }

            if (kind == RenlazaType.Contract)
            {
                return Store.Find<ContractInfo>(id)?.Name;
            }

            if (kind == RenlazaType.Project)
            {
                return ProjectName(id);
            }

            if (SameKind(kind, RenlazaType.CI) || kind == RenlazaType.Equipment || kind == RenlazaType.LoadBalancer
                || kind == RenlazaType.LoadBalancerPool || kind == RenlazaType.AssetItem || kind == RenlazaType.CatalogItem
                || kind == RenlazaType.Asset || kind == RenlazaType.SimpleAssetType)
            {
                return CiName(id);
            }

            return null;
        }

        private static string Unwrap(string value)
        {
            value = value.Trim();
            const string parse = "DateTime.Parse(";
            if (value.StartsWith(parse, StringComparison.OrdinalIgnoreCase) && value.EndsWith(")"))
            {
                value = value.Substring(parse.Length, value.Length - parse.Length - 1).Trim();
            }

            if (value.Length >= 2 && (value[0] == '"' || value[0] == '\'') && value[value.Length - 1] == value[0])
            {
                value = value.Substring(1, value.Length - 2).Replace(new string(value[0], 2), value[0].ToString());
            }

            return value;
        }

        private static bool TryRead(object record, string name, out object value)
        {
            value = null;
            if (record == null || string.IsNullOrWhiteSpace(name))
            {
                return false;
            }

            var property = Property(record.GetType(), name.Trim());
            if (property != null)
            {
                value = property.GetValue(record, null);
                return true;
            }

            var additionals = Property(record.GetType(), "Additionals")?.GetValue(record, null) as IEnumerable;
            var field = additionals?.OfType<FieldDataInfo>().FirstOrDefault(x => x.FieldId?.ToString(CultureInfo.InvariantCulture) == name.Trim()
                || string.Equals(x.Name, name.Trim(), StringComparison.OrdinalIgnoreCase));
            if (field == null)
            {
                return false;
            }

            value = (object)field.StringValue ?? (object)field.IntValue ?? (object)field.FloatValue ?? (object)field.DateValue ?? field.BoolValue;
            return true;
        }

        private static PropertyInfo Property(Type type, string name)
        {
            return type.GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
        }

        /// <summary>
        /// Compares a stored value with a value written as text, as the stored value's type
        /// (dates, numbers, booleans, enums by name or number, text ignoring case); null comes first.
        /// </summary>
        private static int Compare(object actual, string value)
        {
            if (actual == null)
            {
                return string.Equals(value, "null", StringComparison.OrdinalIgnoreCase) ? 0 : -1;
            }

            if (actual is DateTime)
            {
                DateTime date;
                if (DateTime.TryParse(value, CultureInfo.CurrentCulture, DateTimeStyles.None, out date)
                    || DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                {
                    return ((DateTime)actual).CompareTo(date);
                }
            }
            else if (actual is bool)
            {
                var flag = value == "1" || string.Equals(value, "true", StringComparison.OrdinalIgnoreCase);
                return ((bool)actual).CompareTo(flag);
            }
            else if (actual is Enum)
            {
                double number;
                if (double.TryParse(value, NumberStyles.Any, CultureInfo.InvariantCulture, out number))
                {
                    return Convert.ToDouble(actual, CultureInfo.InvariantCulture).CompareTo(number);
                }

                return string.Compare(actual.ToString(), value, StringComparison.OrdinalIgnoreCase);
            }
            else if (actual is int || actual is long || actual is double || actual is decimal || actual is float || actual is short)
            {
                double number;
                if (double.TryParse(value, NumberStyles.Any, CultureInfo.InvariantCulture, out number))
                {
                    return Convert.ToDouble(actual, CultureInfo.InvariantCulture).CompareTo(number);
                }
            }

            return string.Compare(Convert.ToString(actual, CultureInfo.InvariantCulture), value, StringComparison.OrdinalIgnoreCase);
        }

        private static int CompareValues(object a, object b)
        {
            if (a == null || b == null)
            {
                return a == null ? (b == null ? 0 : -1) : 1;
            }

            if (a.GetType() == b.GetType() && a is IComparable)
            {
                return ((IComparable)a).CompareTo(b);
            }

            return string.Compare(Convert.ToString(a, CultureInfo.InvariantCulture), Convert.ToString(b, CultureInfo.InvariantCulture), StringComparison.OrdinalIgnoreCase);
        }
    }
}

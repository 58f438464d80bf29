// Stand-in for the maker's ASMS interfaces business service: in-memory, over the stand-in's store.
namespace Renlaza.ASMS.Business
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Renlaza.ASMS.Entities;
    using Renlaza.Common.Entities;
    using Renlaza.Stubs;

    /// <summary>
    /// How a standard field of the forms (InterfaceInfo: Name is its member) shows on the form of
    /// a model or of a project for an item type, optionally only in one state or console.
    /// </summary>
    public class InterfaceSetting
    {
        public int Id { get; set; }

        public int InterfaceId { get; set; }

        public int? ModelId { get; set; }

        public int? ProjectId { get; set; }

        public RenlazaType? Type { get; set; }

        public int? StateId { get; set; }

        public RenlazaConsoleType? ConsoleType { get; set; }

        public string Label { get; set; }

        public string Resource { get; set; }

        public bool Visible { get; set; } = true;

        public bool Enable { get; set; } = true;

        public bool Mandatory { get; set; }
    }

    /// <summary>
    /// A field that searches, lists and mail tags of an item type offer, in one kind of form
    /// (none for all), generally or only for a model or a project; CatalogId names the catalog
    /// its values come from.
    /// </summary>
    public class SearchFieldSetting
    {
        public int Id { get; set; }

        public RenlazaType Type { get; set; }

        public InterfaceType? InterfaceType { get; set; }

        public int? ModelId { get; set; }

        public int? ProjectId { get; set; }

        public string Key { get; set; }

        public string Member { get; set; }

        public string Name { get; set; }

        public FieldType FieldType { get; set; }

        public int? CatalogId { get; set; }
    }

    /// <summary>
    /// The standard fields of the forms (InterfaceInfo, InterfaceSetting) and the search fields of
    /// the item types (SearchFieldSetting) over the store.
    /// </summary>
    public class InterfacesBusiness : Interfaces.IInterfaces
    {
        /// <summary>
        /// The standard fields on the model's form for the type.
        /// </summary>
        public List<InterfaceInfo> ListbyModel(int modelId, RenlazaType itemType)
        {
            return Definitions(Settings(x => x.ModelId == modelId, itemType, null, null));
        }

        /// <summary>
        /// The standard fields on the project's form for the type.
        /// </summary>
        public List<InterfaceInfo> ListbyProject(int projectId, RenlazaType itemType)
        {
            return Definitions(Settings(x => x.ProjectId == projectId, itemType, null, null));
        }

        /// <summary>
        /// How the standard fields show on the model's form for the type, in that state and console.
        /// </summary>
        public List<InterfaceDataInfo> ListDatabyModel(int modelId, RenlazaType itemType, int stateId, RenlazaConsoleType _ConsoleType)
        {
            return Data(Settings(x => x.ModelId == modelId, itemType, stateId, _ConsoleType));
        }

        /// <summary>
        /// How the standard fields show on the project's form for the type, in that state and console.
        /// </summary>
        public List<InterfaceDataInfo> ListDatabyProject(int id, RenlazaType _RegisterType, int stateId, RenlazaConsoleType _ConsoleType)
        {
            return Data(Settings(x => x.ProjectId == id, _RegisterType, stateId, _ConsoleType));
        }

        /// <summary>
        /// The general search fields of the type for that kind of form.
        /// </summary>
        public List<SearchField> ListSearchField(RenlazaType itemType, object formB)
        {
            return SearchFields(x => x.ModelId == null && x.ProjectId == null, itemType, formB);
        }

        /// <summary>
        /// The search fields of the type for that kind of form: the general ones and the model's.
        /// </summary>
        public List<SearchField> ListSearchFieldbyModel(int p0, RenlazaType itemType, object listView)
        {
            return SearchFields(x => x.ProjectId == null && (x.ModelId == null || x.ModelId == p0), itemType, listView);
        }

        /// <summary>
        /// The search fields of the type for that kind of form: the general ones and the project's.
        /// </summary>
        public List<SearchField> ListSearchFieldbyProject(int value, RenlazaType configuration, object formB)
        {
            return SearchFields(x => x.ModelId == null && (x.ProjectId == null || x.ProjectId == value), configuration, formB);
        }

        /// <summary>
        /// The comparisons a search can make on a field of that type; Value is the operator the
        /// search expressions use.
        /// </summary>
        public List<SearchOperator> ListSearchOperators(FieldType searchFieldType)
        {
            var equality = new[] { Tuple.Create("=", "=="), Tuple.Create("<>", "!=") };
            var order = new[] { Tuple.Create(">", ">"), Tuple.Create("<", "<"), Tuple.Create(">=", ">="), Tuple.Create("<=", "<=") };
            var text = new[] { Tuple.Create("Like", "LIKE") };
            IEnumerable<Tuple<string, string>> operators;
            switch (searchFieldType)
            {
                case FieldType.Date:
                case FieldType.Time:
                case FieldType.DateTime:
                case FieldType.Moneda:
                case FieldType.Money:
                case FieldType.MoneyHour:
                case FieldType.Integer:
                case FieldType.Int:
                case FieldType.Numeric:
                case FieldType.Number:
                case FieldType.UpDown:
                case FieldType.Timelapse:
                    operators = equality.Concat(order);
                    break;
                case FieldType.Url:
                case FieldType.LongText:
                case FieldType.ShortText:
                case FieldType.String:
                case FieldType.MultiString:
                case FieldType.Text:
                case FieldType.Note:
                    operators = equality.Concat(text);
                    break;
                default:
                    operators = equality;
                    break;
            }

            return operators.Select((x, i) => new SearchOperator { Id = i + 1, Name = x.Item1, Value = x.Item2 }).ToList();
        }

        /// <summary>
        /// The values of the search field's catalog that contain the text (all when it is empty).
        /// </summary>
        public List<SearchValue> ListSearchValues(string value0, int fieldId, int value2, int language, RenlazaType itemType)
        {
            var field = Store.Table<SearchFieldSetting>().FirstOrDefault(x => x.Id == fieldId
                && (x.ProjectId == null || x.ProjectId == value2));
            if (field == null || !field.CatalogId.HasValue)
            {
                return new List<SearchValue>();
            }

            return Store.Table<CatalogValuesInfo>()
                .Where(x => x.CatalogId == field.CatalogId.Value)
                .Where(x => string.IsNullOrEmpty(value0) || (x.Value ?? string.Empty).IndexOf(value0, StringComparison.OrdinalIgnoreCase) >= 0)
                .OrderBy(x => x.Order).ThenBy(x => x.Value)
                .Select(x => new SearchValue { Id = x.Id.ToString(), Name = x.Value }).ToList();
        }

        /// <summary>
        /// The settings of the owner for the type (settings with none fit any) that match the state
        /// and console when given; for each standard field the most specific wins.
        /// </summary>
        private static List<InterfaceSetting> Settings(Func<InterfaceSetting, bool> owner, RenlazaType type, int? stateId, RenlazaConsoleType? console)
        {
            return Store.Table<InterfaceSetting>()
                .Where(owner)
                .Where(x => x.Type == null || x.Type == type)
                .Where(x => stateId == null || x.StateId == null || x.StateId == stateId)
                .Where(x => console == null || x.ConsoleType == null || x.ConsoleType == console)
                .GroupBy(x => x.InterfaceId)
                .Select(g => g.OrderByDescending(x => (x.StateId.HasValue ? 2 : 0) + (x.ConsoleType.HasValue ? 1 : 0)).First())
                .OrderBy(x => x.Id)
                .ToList();
        }

        private static List<InterfaceInfo> Definitions(List<InterfaceSetting> settings)
        {
            return settings.Select(x => Store.Find<InterfaceInfo>(x.InterfaceId)).Where(x => x != null).ToList();
        }

        private static List<InterfaceDataInfo> Data(List<InterfaceSetting> settings)
        {
            return settings.Select(x => new { Setting = x, Interface = Store.Find<InterfaceInfo>(x.InterfaceId) })
                .Where(x => x.Interface != null)
                .Select(x => new InterfaceDataInfo
                {
                    InterfaceId = x.Interface.Id,
                    Member = x.Interface.Name,
                    Label = x.Setting.Label ?? x.Interface.Label,
                    Resource = x.Setting.Resource ?? x.Interface.Label,
                    Visible = x.Setting.Visible,
                    Enable = x.Setting.Enable,
                    Mandatory = x.Setting.Mandatory
                }).ToList();
        }

        private static List<SearchField> SearchFields(Func<SearchFieldSetting, bool> owner, RenlazaType type, object form)
        {
            var kind = form as InterfaceType?;
            return Store.Table<SearchFieldSetting>()
                .Where(owner)
                .Where(x => x.Type == type && (kind == null || x.InterfaceType == null || x.InterfaceType == kind))
                .OrderBy(x => x.Id)
                .Select(x => new SearchField
                {
                    Id = x.Id,
                    Key = x.Key ?? x.Member,
                    Member = x.Member,
                    Name = x.Name,
                    Type = x.FieldType,
                    CatalogId = x.CatalogId
                }).ToList();
        }
    }
}

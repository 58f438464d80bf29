// Stand-in for the maker's ASMS fields business service: in-memory, over the stand-in's store.
namespace Renlaza.ASMS.Business
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Renlaza.ASMS.Entities;
    using Renlaza.Common.Entities;
    using Renlaza.Stubs;

    /// <summary>
    /// Where an additional field (FieldInfo) shows: on the form of a model or of a project,
    /// optionally only in one state, console or category, with its flags there.
    /// </summary>
    public class FieldLayout
    {
        public int Id { get; set; }

        public int FieldId { get; set; }

        public int? ModelId { get; set; }

        public int? ProjectId { get; set; }

        public int? StateId { get; set; }

        public RenlazaConsoleType? ConsoleType { get; set; }

        public int? CategoryId { get; set; }

        public int? Order { get; set; }

        public bool Visible { get; set; } = true;

        public bool Enable { get; set; } = true;

        public bool Mandatory { get; set; }
    }

    /// <summary>
    /// Additional fields over the store: definitions (FieldInfo), their places on the forms
    /// (FieldLayout), their list values (FieldValueInfo) and the values of each item
    /// (FieldDataInfo, one per item and field).
    /// </summary>
    public class FieldsBusiness : Interfaces.IFields
    {
        private static readonly object Sync = new object();

        /// <summary>
        /// The fields on the form of the model.
        /// </summary>
        public List<FieldInfo> ListbyModel(object cMDB, int modelId)
        {
            return Place(x => x.ModelId == modelId, cMDB as RenlazaType?, null, null, null, false)
                .Select(x => x.Field).ToList();
        }

        /// <summary>
        /// The fields and values of the item among those its project shows (any state or console).
        /// </summary>
        public List<FieldDataInfo> ListDatabyItem(int userId, RenlazaType user, object p2, int projectId, object p4)
        {
            return Data(userId, user, Place(x => x.ProjectId == projectId, user, null, null, null, true));
        }

        /// <summary>
        /// The fields of the model's form in that state and console, with no values.
        /// </summary>
        public List<FieldDataInfo> ListDatabyModel(RenlazaType itemType, int value1, int value2, RenlazaConsoleType consoleType)
        {
            return ListDatabyModel(itemType, value1, value2, consoleType, null);
        }

        /// <summary>
        /// The fields of the model's form in that state, console and category, with no values.
        /// </summary>
        public List<FieldDataInfo> ListDatabyModel(RenlazaType type, int p1, int p2, RenlazaConsoleType parseConsole, int? p4)
        {
            return Data(null, type, Place(x => x.ModelId == p1, type, p2, parseConsole, p4, false));
        }

        /// <summary>
        /// The fields of the project's form for the type in that state and console, with no values.
        /// </summary>
        public List<FieldDataInfo> ListDatabyProject(RenlazaType itemType, int value1, int value2, RenlazaConsoleType consoleType)
        {
            return ListDatabyProject(itemType, value1, value2, consoleType, null);
        }

        /// <summary>
        /// The fields of the project's form for the type in that state, console and category, with no values.
        /// </summary>
        public List<FieldDataInfo> ListDatabyProject(RenlazaType _ItemType, int value, int stateId, RenlazaConsoleType _ConsoleType, int? categoryId)
        {
            return Data(null, _ItemType, Place(x => x.ProjectId == value, _ItemType, stateId, _ConsoleType, categoryId, true));
        }

        /// <summary>
        /// The fields of the model's form in that state and console, with the item's values.
        /// </summary>
        public List<FieldDataInfo> ListItemDatabyModel(int value0, RenlazaType itemType, int value2, int value3, RenlazaConsoleType consoleType)
        {
            return ListItemDatabyModel(value0, itemType, value2, value3, consoleType, null, false);
        }

        /// <summary>
        /// The fields of the model's form in that state, console and category, with the item's values.
        /// </summary>
        public List<FieldDataInfo> ListItemDatabyModel(int id, RenlazaType type, int value2, int value3, RenlazaConsoleType consoleTypeEnum, int? p5, bool p6)
        {
            return Data(id, type, Place(x => x.ModelId == value2, type, value3, consoleTypeEnum, p5, false));
        }

        /// <summary>
        /// The fields of the project's form for the type in that state and console, with the item's values.
        /// </summary>
        public List<FieldDataInfo> ListItemDatabyProject(int value0, RenlazaType itemType, int value2, int value3, RenlazaConsoleType consoleType)
        {
            return ListItemDatabyProject(value0, itemType, value2, value3, consoleType, null, false);
        }

        /// <summary>
        /// The fields of the project's form for the type in that state, console and category, with
        /// the item's values.
        /// </summary>
        public List<FieldDataInfo> ListItemDatabyProject(int p0, RenlazaType service, int p2, int p3, RenlazaConsoleType agent, int? p5, bool isClosed)
        {
            return Data(p0, service, Place(x => x.ProjectId == p2, service, p3, agent, p5, true));
        }

        /// <summary>
        /// The additional fields of the item type, as search fields.
        /// </summary>
        public List<SearchField> ListSearchField(RenlazaType itemType)
        {
            return Store.Table<FieldInfo>().Where(x => x.Type == itemType).OrderBy(x => x.Order).ThenBy(x => x.Id)
                .Select(ToSearchField).ToList();
        }

        /// <summary>
        /// The fields on the model's form, as search fields.
        /// </summary>
        public List<SearchField> ListSearchFieldbyModel(int value, object list)
        {
            return Place(x => x.ModelId == value, null, null, null, null, false).Select(x => ToSearchField(x.Field)).ToList();
        }

        /// <summary>
        /// The fields of the type on the project's form, as search fields.
        /// </summary>
        public List<SearchField> ListSearchFieldbyProject(RenlazaType value0, int value1, object list)
        {
            return Place(x => x.ProjectId == value1, value0, null, null, null, true).Select(x => ToSearchField(x.Field)).ToList();
        }

        /// <summary>
        /// The values the field can take: its catalog's values when it has a catalog, else its own list values.
        /// </summary>
        public List<SearchValue> ListSearchValues(int fieldId)
        {
            var field = Store.Find<FieldInfo>(fieldId);
            if (field != null && field.CatalogId > 0)
            {
                return Store.Table<CatalogValuesInfo>().Where(x => x.CatalogId == field.CatalogId)
                    .OrderBy(x => x.Order).ThenBy(x => x.Value)
                    .Select(x => new SearchValue { Id = x.Id.ToString(), Name = x.Value }).ToList();
            }

            return ListValues(fieldId).Select(x => new SearchValue { Id = x.Id?.ToString(), Name = x.Value }).ToList();
        }

        /// <summary>
        /// The list (or tree) values of the field.
        /// </summary>
        public List<FieldValueInfo> ListValues(int id)
        {
            return Store.Table<FieldValueInfo>().Where(x => x.FieldId == id).ToList();
        }

        /// <summary>
        /// Stores the values of the fields of the record of that kind, replacing those it had for
        /// the same fields; a field that brings a file stream has the file attached to the record
        /// and keeps its name.
        /// </summary>
        public void UpdateData(List<FieldDataInfo> additionalFieldsList, int? id, RenlazaType company, int projectId)
        {
            if (additionalFieldsList == null || !id.HasValue)
            {
                return;
            }

            foreach (var field in additionalFieldsList.Where(x => x != null))
            {
                var value = Copy(field);
                value.ItemId = id.Value;
                value.Type = company;
                if (field.InputStream != null)
                {
                    new FilesBusiness().UploadFile(field.StringValue ?? ("field" + field.FieldId), field.Description, field.InputStream, id.Value, value.Type, false);
                }

                lock (Sync)
                {
                    var table = Store.Table<FieldDataInfo>();
                    table.RemoveAll(x => x.ItemId == id.Value && x.FieldId == field.FieldId && OfKind(x, company));
                    table.Add(value);
                }
            }
        }

        /// <summary>
        /// The fields placed by the layouts that match: of the owner, of the type (fields with no
        /// type fit any), and, where given, of the state, console and category (layouts with none
        /// fit all); for each field the most specific layout wins.
        /// </summary>
        private static IEnumerable<Placed> Place(Func<FieldLayout, bool> owner, RenlazaType? type, int? stateId, RenlazaConsoleType? console, int? categoryId, bool byType)
        {
            var fields = Store.Table<FieldInfo>();
            return Store.Table<FieldLayout>()
                .Where(owner)
                .Where(x => stateId == null || x.StateId == null || x.StateId == stateId)
                .Where(x => console == null || x.ConsoleType == null || x.ConsoleType == console)
                .Where(x => categoryId == null || x.CategoryId == null || x.CategoryId == categoryId)
                .Select(x => new Placed { Layout = x, Field = fields.FirstOrDefault(f => f.Id == x.FieldId) })
                .Where(x => x.Field != null && (!byType || type == null || x.Field.Type == 0 || x.Field.Type == type))
                .GroupBy(x => x.Field.Id)
                .Select(g => g.OrderByDescending(x => Specificity(x.Layout)).First())
                .OrderBy(x => x.Layout.Order ?? x.Field.Order).ThenBy(x => x.Field.Id);
        }

        private static int Specificity(FieldLayout layout)
        {
            return (layout.StateId.HasValue ? 4 : 0) + (layout.ConsoleType.HasValue ? 2 : 0) + (layout.CategoryId.HasValue ? 1 : 0);
        }

        /// <summary>
        /// Whether the stored value is of a record of that kind: of a type that names the same kind
        /// (Incident and INCIDENT...), or, for a type that names CIs in general (CMDB...), of the CI
        /// with its Id.
        /// </summary>
        private static bool OfKind(FieldDataInfo value, RenlazaType kind)
        {
            if (ASDK.Business.AsdkQuery.SameKind(value.Type, kind))
            {
                return true;
            }

            var ci = CMDB.Business.CmdbData.IsCiType(kind) ? Store.Find<CMDB.Entities.CIInfo>(value.ItemId) : null;
            return ci != null && CMDB.Business.CmdbData.OfType(ci, value.Type);
        }

        private static List<FieldDataInfo> Data(int? itemId, RenlazaType kind, IEnumerable<Placed> placed)
        {
            var values = itemId.HasValue
                ? Store.Table<FieldDataInfo>().Where(x => x.ItemId == itemId.Value && OfKind(x, kind)).ToList()
                : new List<FieldDataInfo>();
            return placed.Select(x =>
            {
                var value = values.LastOrDefault(v => v.FieldId == x.Field.Id);
                return new FieldDataInfo
                {
                    FieldId = x.Field.Id,
                    Name = x.Field.Name,
                    Description = x.Field.Description,
                    FieldType = x.Field.FieldType,
                    CatalogId = x.Field.CatalogId,
                    Type = x.Field.Type,
                    Order = x.Layout.Order ?? x.Field.Order,
                    Visible = x.Layout.Visible,
                    Enable = x.Layout.Enable,
                    Mandatory = x.Layout.Mandatory,
                    ItemId = itemId ?? 0,
                    Identifier = value?.Identifier,
                    BoolValue = value?.BoolValue,
                    DateValue = value?.DateValue,
                    FloatValue = value?.FloatValue,
                    IntValue = value?.IntValue,
                    StringValue = value?.StringValue
                };
            }).ToList();
        }

        private static SearchField ToSearchField(FieldInfo field)
        {
            var member = "Fields." + Getter(field.FieldType) + "(" + field.Id + ")";
            return new SearchField
            {
                Id = field.Id,
                Name = field.Name,
                Key = member,
                Member = member.Substring("Fields.".Length),
                Type = field.FieldType,
                CatalogId = field.CatalogId > 0 ? field.CatalogId : (int?)null
            };
        }

        /// <summary>
        /// The accessor that the mail tags use for a field of that type ({{Fields.GetInt(7)}}...).
        /// </summary>
        private static string Getter(FieldType type)
        {
            switch (type)
            {
                case FieldType.CheckBox:
                case FieldType.Boolean:
                case FieldType.ListYesNo:
                    return "GetBool";
                case FieldType.Date:
                case FieldType.Time:
                case FieldType.DateTime:
                    return "GetDate";
                case FieldType.Moneda:
                case FieldType.Money:
                case FieldType.MoneyHour:
                case FieldType.Numeric:
                case FieldType.Number:
                    return "GetFloat";
                case FieldType.Integer:
                case FieldType.Int:
                case FieldType.UpDown:
                    return "GetInt";
                default:
                    return "GetString";
            }
        }

        private static FieldDataInfo Copy(FieldDataInfo x)
        {
            return new FieldDataInfo
            {
                BoolValue = x.BoolValue,
                CatalogId = x.CatalogId,
                DateValue = x.DateValue,
                Description = x.Description,
                Enable = x.Enable,
                FieldId = x.FieldId,
                FieldType = x.FieldType,
                FloatValue = x.FloatValue,
                Identifier = x.Identifier,
                IntValue = x.IntValue,
                ItemId = x.ItemId,
                Mandatory = x.Mandatory,
                Name = x.Name,
                Order = x.Order,
                StringValue = x.StringValue,
                Type = x.Type,
                Visible = x.Visible
            };
        }

        private class Placed
        {
            public FieldLayout Layout { get; set; }

            public FieldInfo Field { get; set; }
        }
    }
}

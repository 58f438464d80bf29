// Stand-in for the maker's Renlaza.Common.Entities types that the project names (skeleton; members in the files beside).
namespace Renlaza.Common.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class ListDataInfo<T>
    {
    }

    public partial class BasicSearchInfo
    {
    }

    public partial class AlertInfo
    {
    }

    public partial class CatalogValuesInfo
    {
    }

    public partial class PermissionAppInfo
    {
    }

    public enum AlertSeverityCode
    {
    }

    public enum AlertStatusCode
    {
    }

    public enum CostModelType
    {
    }

    public enum CostCenterType
    {
    }

    public enum AccessLevel
    {
        CustomerGlobal = 1,
        None = 2,
        Own = 3,
        CustomerById = 4,
    }

    public enum FieldType
    {
        Moneda = 1,
        Date = 2,
        Time = 3,
        DateTime = 4,
        Url = 5,
        CheckBox = 6,
        Attachment = 7,
        LongText = 8,
        ShortText = 9,
        ExternalList = 10,
        GlobalList = 11,
        Integer = 12,
        Boolean = 13,
        Numeric = 14,
        Timelapse = 15,
        MoneyHour = 16,
        FilesAttach = 17,
        String = 18,
        MultiString = 19,
        ItemStatus = 20,
        Relationship = 21,
        AttachedFile = 22,
        ListYesNo = 23,
        Catalog = 24,
        ProcessRelation = 25,
        Text = 26,
        Image = 27,
        File = 28,
        Note = 29,
        Money = 30,
        List = 31,
        TreeList = 32,
        Lookup = 33,
        Tree = 34,
        LookupCatalog = 35,
        TreeCatalog = 36,
        FileUpload = 37,
        Int = 38,
        Relation = 39,
        CollectionOptions = 40,
        UpDown = 41,
        MultipleValue = 42,
        Number = 43,
        AdditionalField = 44,
        Project = 45,
        Category = 46,
        Combobox = 47,
        ComboBoxTree = 48,
        FileAttachment = 49,
    }
}

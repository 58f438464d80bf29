// Stand-in for the maker's Renlaza.Common.Entities types that the project names (skeleton; members in the files beside).
namespace Renlaza.Common.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class DocumentInfo
    {
    }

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
        CRITICAL = 1,
        WARNING = 2,
        INFORMATIVE = 3,
    }

    public enum AlertStatusCode
    {
        NEW = 1,
        REVIEWED = 2,
        OMITTED = 3,
    }

    public enum CostModelType
    {
        Hourly = 1,
        Fixed = 2,
    }

    public enum CostCenterType
    {
        Cost = 1,
        Income = 2,
    }

    public enum AccessLevel
    {
        CustomerGlobal = 1,
        None = 2,
        Own = 3,
        CustomerById = 4,
    }

    public enum SortDirectionCode
    {
        Asc = 1,
        Desc = 2,
        Ascending = 3,
        Descending = 4,
    }

    public partial class AlertCategoryInfo
    {
    }
}

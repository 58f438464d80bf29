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

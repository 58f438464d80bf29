// Stand-in for the maker's Renlaza.ASDK.Entities types that the project names (skeleton; members in the files beside).
namespace Renlaza.ASDK.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class SlaRelationInfo
    {
    }

    public partial class ItemInfo
    {
    }

    public partial class CategoryInfo
    {
    }

    public partial class EventInfo
    {
    }

    public partial class ItemTemplateInfo
    {
    }

    public partial class SearchCondition
    {
    }

    public partial class ServiceInfo
    {
    }

    public partial class ViewInfo
    {
    }

    public enum EventType
    {
        Error = 1,
        Warning = 2,
        Information = 4,
    }

    public enum ServiceStage
    {
    }

    public enum ServiceType
    {
    }

    public partial class ViewSelectInfo
    {
    }

    public partial class CostModelInfo
    {
    }

    public partial class MetricDataInfo
    {
    }

    public partial class MetricInfo
    {
    }

    public partial class SlaInfo
    {
    }

    public partial class SlaMetricInfo
    {
    }
}

// Stand-in for the maker's Renlaza.ASMS.Interfaces.IMetrics: the members the project calls.
namespace Renlaza.ASMS.Interfaces
{
    using System;
    using System.Collections.Generic;

    public partial interface IMetrics
    {
        void AddData(object p0);

        Renlaza.ASDK.Entities.MetricInfo GetObject(object metricId);

        List<Renlaza.ASDK.Entities.SlaMetricInfo> ListbySLA(object id, bool isActive);
    }
}

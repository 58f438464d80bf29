// Stand-in for the maker's ASMS metrics business service: in-memory, over the stand-in's store.
namespace Renlaza.ASMS.Business
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Renlaza.ASDK.Entities;
    using Renlaza.ASMS.Interfaces;
    using Renlaza.Stubs;

    /// <summary>
    /// Service-level metrics over the store's MetricEntry list, the metrics of each SLA
    /// (SlaMetricEntry) and the measured values (MetricDataInfo).
    /// </summary>
    public class MetricsBusiness : IMetrics
    {
        /// <summary>
        /// Records a measured value (a MetricDataInfo) and marks its metric as measured now.
        /// </summary>
        public void AddData(object p0)
        {
            var data = p0 as MetricDataInfo;
            if (data == null)
            {
                throw new ArgumentException("InvalidMetricData");
            }

            Store.Add(data);
            var metric = Store.Find<MetricEntry>(data.MetricId);
            if (metric != null)
            {
                metric.LastDate = DateTime.Now;
            }
        }

        /// <summary>
        /// The metric with that Id, or null.
        /// </summary>
        public MetricInfo GetObject(object metricId)
        {
            return metricId == null ? null : Store.Find<MetricEntry>(Convert.ToInt32(metricId));
        }

        /// <summary>
        /// The metrics the SLA (its Id) applies, with their limits and names; with isActive, the
        /// active ones only.
        /// </summary>
        public List<SlaMetricInfo> ListbySLA(object id, bool isActive)
        {
            var slaId = Convert.ToInt32(id);
            var result = Store.Table<SlaMetricEntry>().Where(x => x.SlaId == slaId && (!isActive || x.IsActive)).ToList();
            foreach (var entry in result.Where(x => x.MetricName == null))
            {
                entry.MetricName = Store.Find<MetricEntry>(entry.MetricId)?.Name;
            }

            return result.Cast<SlaMetricInfo>().ToList();
        }
    }
}

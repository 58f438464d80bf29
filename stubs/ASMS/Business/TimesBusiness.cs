// Stand-in for the maker's ASMS times business service: in-memory, over the stand-in's store.
namespace Renlaza.ASMS.Business
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Renlaza.ASMS.Entities;
    using Renlaza.Stubs;

    /// <summary>
    /// A time (TimeInfo: an SLA or work clock) that the items of a model of a type keep, with its name.
    /// </summary>
    public class TimeSetting
    {
        public int Id { get; set; }

        public int TimeId { get; set; }

        public int? ModelId { get; set; }

        public RenlazaType? ItemType { get; set; }

        public string Name { get; set; }
    }

    /// <summary>
    /// The reading of a time on an item.
    /// </summary>
    public class ItemTimeData : TimeDataInfo
    {
        public int ItemId { get; set; }

        public RenlazaType? ItemType { get; set; }
    }

    /// <summary>
    /// The times of the models (TimeInfo, TimeSetting) and their readings on the items
    /// (ItemTimeData), over the store.
    /// </summary>
    public class TimesBusiness : Interfaces.ITimes
    {
        /// <summary>
        /// The times that the items of the model keep.
        /// </summary>
        public List<TimeInfo> ListbyModel(int modelId)
        {
            var times = new HashSet<int>(Store.Table<TimeSetting>().Where(x => x.ModelId == modelId).Select(x => x.TimeId));
            return Store.Table<TimeInfo>().Where(x => times.Contains(x.Id)).OrderBy(x => x.Id).ToList();
        }

        /// <summary>
        /// The readings of the times of the item (of the type, when given), each with its name
        /// and, when it has none, its progress (time spent over time estimated, in percent). With
        /// isClosed, the readings kept for the item closed: none while the item is open.
        /// </summary>
        public List<TimeDataInfo> ListData(int id, RenlazaType? type, bool isClosed)
        {
            var item = isClosed ? ASDK.Business.AsdkQuery.Record(type, id) : null;
            if (item != null && !item.isClosed)
            {
                return new List<TimeDataInfo>();
            }

            var settings = Store.Table<TimeSetting>();
            return Store.Table<ItemTimeData>()
                .Where(x => x.ItemId == id && (type == null || x.ItemType == null || x.ItemType == type))
                .OrderBy(x => x.TimeId)
                .Select(x => new TimeDataInfo
                {
                    ContractType = x.ContractType,
                    EndDate = x.EndDate,
                    EstimatedDate = x.EstimatedDate,
                    EstimatedTime = x.EstimatedTime,
                    LastShot = x.LastShot,
                    Progress = x.Progress ?? (x.Time.HasValue && x.EstimatedTime > 0 ? x.Time * 100 / x.EstimatedTime : null),
                    StartDate = x.StartDate,
                    Time = x.Time,
                    TimeId = x.TimeId,
                    TimeName = x.TimeName ?? settings.FirstOrDefault(s => s.TimeId == x.TimeId && s.Name != null)?.Name
                }).ToList();
        }

        /// <summary>
        /// The times that items of the type keep, as search fields.
        /// </summary>
        public List<SearchField> ListSearchField(RenlazaType itemType)
        {
            return Store.Table<TimeSetting>()
                .Where(x => x.ItemType == null || x.ItemType == itemType)
                .GroupBy(x => x.TimeId)
                .Select(g => g.First())
                .OrderBy(x => x.TimeId)
                .Select(x => new SearchField
                {
                    Id = x.TimeId,
                    Key = "Time" + x.TimeId,
                    Member = "Times.GetTime(" + x.TimeId + ")",
                    Name = x.Name,
                    Type = FieldType.Timelapse
                }).ToList();
        }
    }
}

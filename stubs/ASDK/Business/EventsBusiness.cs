// Stand-in for the maker's ASDK events business service: in-memory, over the stand-in's store.
namespace Renlaza.ASDK.Business
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Renlaza.ASDK.Entities;
    using Renlaza.ASDK.Interfaces;
    using Renlaza.ASMS.Entities;
    using Renlaza.Stubs;

    /// <summary>
    /// The monitoring events in the store's EventInfo list and their links to each other
    /// (AsdkEventRelation). Events read are copies with their state's name and colour filled.
    /// </summary>
    public class EventsBusiness : IEvents
    {
        private static readonly object Sync = new object();

        /// <summary>
        /// Saves a new event (created now when it has no date) with its additional field values.
        /// </summary>
        public void Add(EventInfo newevent)
        {
            if (newevent == null)
            {
                throw new ArgumentNullException(nameof(newevent));
            }

            newevent.Id = 0;
            newevent.CreatedDate = newevent.CreatedDate ?? DateTime.Now;
            newevent.isClosed = Store.Find<StatusInfo>(newevent.StateId)?.IsFinal ?? newevent.isClosed;
            Store.Add(newevent);
            AsdkQuery.SaveAdditionals(newevent.Additionals, newevent.Id, RenlazaType.Events);
        }

        /// <summary>
        /// Links the parent event (first) to the child event (second) with the relation type (once).
        /// </summary>
        public void AddEvent(int relatedItemId, int id, int relationTypeId)
        {
            Stored(relatedItemId);
            Stored(id);
            lock (Sync)
            {
                if (!Store.Table<AsdkEventRelation>().Any(x => x.ParentId == relatedItemId && x.ChildId == id && x.RelationTypeId == relationTypeId))
                {
                    Store.Add(new AsdkEventRelation { ParentId = relatedItemId, ChildId = id, RelationTypeId = relationTypeId });
                }
            }
        }

        /// <summary>
        /// Deletes the event with its links and additional field values.
        /// </summary>
        public void Delete(int id)
        {
            lock (Sync)
            {
                if (!Store.Remove<EventInfo>(id))
                {
                    throw new ArgumentException("InvalidEventId");
                }

                Store.Table<AsdkEventRelation>().RemoveAll(x => x.ParentId == id || x.ChildId == id);
                Store.Table<AsdkItemEventRelation>().RemoveAll(x => x.EventId == id);
                Store.Table<FieldDataInfo>().RemoveAll(x => x.ItemId == id && x.Type == RenlazaType.Events);
            }
        }

        /// <summary>
        /// The event (a copy), or null.
        /// </summary>
        public EventInfo GetObject(int value)
        {
            var item = Store.Find<EventInfo>(value);
            return item == null ? null : Described(item);
        }

        /// <summary>
        /// A new incident filled from the event (project, CI, group, responsible, priority,
        /// description, its source as subject), not saved; null when there is no such event.
        /// </summary>
        public ItemInfo GetObjectfromEvent(int id)
        {
            var source = Store.Find<EventInfo>(id);
            if (source == null)
            {
                return null;
            }

            var subject = string.Join(" - ", new[] { source.SourceName, source.Identifier }.Where(x => !string.IsNullOrEmpty(x)));
            return new ItemInfo
            {
                Type = RenlazaType.Incident,
                TypeName = RenlazaType.Incident.ToString(),
                ProjectId = source.ProjectId,
                ProjectName = AsdkQuery.ProjectName(source.ProjectId),
                CiId = source.CiId,
                CiName = AsdkQuery.CiName(source.CiId),
                GroupId = source.GroupId,
                GroupName = AsdkQuery.GroupName(source.GroupId),
                ResponsibleId = source.ResponsibleId,
                ResponsibleName = AsdkQuery.UserName(source.ResponsibleId),
                PriorityId = source.PriorityId,
                Subject = subject,
                Description = source.Description,
                DescriptionNoHtml = source.Description,
                OpenedDate = DateTime.Now,
                Additionals = new List<FieldDataInfo>(),
            };
        }

        /// <summary>
        /// One page of the project's events of the type (null: all) in the repository; with a
        /// service, only those on a CI related to it or linked to one of its items.
        /// </summary>
        public List<EventInfo> List(int value, EventType? itemType, int? serviceId, PageInfo countElement, RepositoryType _Repository)
        {
            return AsdkQuery.Page(Query(value, itemType, serviceId, _Repository), countElement).Select(Described).ToList();
        }

        /// <summary>
        /// Opens the closed event again, in the state it had before (when known).
        /// </summary>
        public void ReOpen(int id)
        {
            var item = Stored(id);
            lock (Sync)
            {
                item.isClosed = false;
                if (item.PreviousStateId.HasValue)
                {
                    var closedState = item.StateId;
                    item.StateId = item.PreviousStateId;
                    item.PreviousStateId = closedState;
                    item.StateName = null;
                    item.StringStatusColor = null;
                }
            }
        }

        /// <summary>
        /// As <see cref="List"/>, only events whose identifier, description, source, log, machine
        /// or state has every word of the text.
        /// </summary>
        public List<EventInfo> Search(string p0, int value, EventType? itemType, int? serviceId, PageInfo countElement, RepositoryType _Repository)
        {
            var rows = Query(value, itemType, serviceId, _Repository).Select(Described)
                .Where(x => AsdkQuery.HasText(p0, x.Identifier, x.Description, x.SourceName, x.LogName, x.MachineName, x.StateName, x.Value));
            return AsdkQuery.Page(rows, countElement);
        }

        /// <summary>
        /// Copies onto the stored event the members the given one has (not null); closing follows
        /// the state; its additional field values are stored.
        /// </summary>
        public void Update(EventInfo newevent)
        {
            var stored = Stored(newevent.Id);
            lock (Sync)
            {
                if (newevent.StateId.HasValue && newevent.StateId != stored.StateId)
                {
                    stored.PreviousStateId = stored.StateId;
                    stored.StateName = null;
                    stored.StringStatusColor = null;
                }

                foreach (var property in typeof(EventInfo).GetProperties().Where(x => x.CanWrite && x.Name != "Id" && x.Name != "isClosed"
                    && x.Name != "PreviousStateId" && x.GetValue(newevent, null) != null))
                {
                    property.SetValue(stored, property.GetValue(newevent, null), null);
                }

                stored.isClosed = Store.Find<StatusInfo>(stored.StateId)?.IsFinal ?? stored.isClosed;
            }

            AsdkQuery.SaveAdditionals(newevent.Additionals, stored.Id, RenlazaType.Events);
        }

        private static EventInfo Stored(int id)
        {
            var item = Store.Find<EventInfo>(id);
            if (item == null)
            {
                throw new ArgumentException("InvalidEventId");
            }

            return item;
        }

        private static IEnumerable<EventInfo> Query(int projectId, EventType? type, int? serviceId, RepositoryType repository)
        {
            var rows = Store.Table<EventInfo>().ToList()
                .Where(x => x.ProjectId == projectId && (type == null || x.Type == type) && AsdkQuery.InRepository(x.isClosed, repository));
            if (serviceId.HasValue)
            {
                var cis = new HashSet<int>(Store.Table<AsdkServiceRelation>()
                    .Where(x => x.ServiceId == serviceId && AsdkQuery.SameKind(x.ItemType, RenlazaType.CI)).Select(x => x.ItemId));
                var items = new HashSet<int>(Store.Table<ItemInfo>().Where(x => x.ServiceId == serviceId).Select(x => x.Id));
                var events = new HashSet<int>(Store.Table<AsdkItemEventRelation>().Where(x => items.Contains(x.ItemId)).Select(x => x.EventId));
                rows = rows.Where(x => (x.CiId.HasValue && cis.Contains(x.CiId.Value)) || events.Contains(x.Id));
            }

            return rows.OrderByDescending(x => x.CreatedDate);
        }

        private static EventInfo Described(EventInfo item)
        {
            var copy = AsdkQuery.Copy(item);
            var state = Store.Find<StatusInfo>(copy.StateId);
            copy.StateName = copy.StateName ?? state?.Name;
            copy.StringStatusColor = copy.StringStatusColor ?? state?.BackgroundColorRgb;
            return copy;
        }
    }
}

// Stand-in for the maker's ASMS history business service: in-memory, over the stand-in's store.
namespace Renlaza.ASMS.Business
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Renlaza.ASMS.Entities;
    using Renlaza.Stubs;

    /// <summary>
    /// The history of the items over the store's HistoryInfo list: the notes written on them and
    /// the changes recorded (NoteType says which).
    /// </summary>
    public class HistoryBusiness : Interfaces.IHistory
    {
        /// <summary>
        /// Records the note, with its date, author name and action name when it has none.
        /// </summary>
        public void AddNote(HistoryInfo hist, bool _Closed)
        {
            if (hist == null)
            {
                throw new ArgumentNullException(nameof(hist));
            }

            hist.Date = hist.Date ?? DateTime.Now;
            hist.UserName = hist.UserName ?? Store.Find<UserInfo>(hist.UserId)?.Name;
            hist.ActionName = hist.ActionName ?? hist.Type.ToString();
            Store.Add(hist);
        }

        /// <summary>
        /// The latest note written on the item (public ones only when asked), or null.
        /// </summary>
        public HistoryInfo GetLastNote(object type, object id, bool p2)
        {
            var itemType = type as RenlazaType?;
            var itemId = Convert.ToInt32(id);
            return Of(itemType, itemId).Where(x => x.Type == NoteType.Note && (!p2 || x.Visible)).FirstOrDefault();
        }

        /// <summary>
        /// The item's history, newest first. With closed, the history kept for the item closed:
        /// nothing while the item is open.
        /// </summary>
        public List<HistoryInfo> ListNotes(RenlazaType _ItemType, int itemId, bool closed)
        {
            var item = closed ? ASDK.Business.AsdkQuery.Record(_ItemType, itemId) : null;
            return item != null && !item.isClosed ? new List<HistoryInfo>() : Of(_ItemType, itemId).ToList();
        }

        /// <summary>
        /// The item's public history (the visible entries), newest first.
        /// </summary>
        public List<HistoryInfo> ListPublicNotes(RenlazaType _ItemType, int itemId, bool p2)
        {
            return Of(_ItemType, itemId).Where(x => x.Visible).ToList();
        }

        /// <summary>
        /// The entries of the item of that kind (any kind when null), newest first, as copies with
        /// the author's name.
        /// </summary>
        private static IEnumerable<HistoryInfo> Of(RenlazaType? type, int itemId)
        {
            return Store.Table<HistoryInfo>()
                .Select((x, i) => new { Entry = x, Order = i })
                .Where(x => x.Entry.ItemId == itemId && (type == null || ASDK.Business.AsdkQuery.SameKind(x.Entry.ItemType, type.Value)))
                .OrderByDescending(x => x.Entry.Date ?? DateTime.MinValue).ThenByDescending(x => x.Order)
                .Select(x => ASDK.Business.AsdkQuery.Copy(x.Entry))
                .Select(x =>
                {
                    x.UserName = x.UserName ?? Store.Find<UserInfo>(x.UserId)?.Name;
                    return x;
                });
        }
    }
}

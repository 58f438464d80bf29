// Stand-in for the maker's ASMS approvals business service: in-memory, over the stand-in's store.
namespace Renlaza.ASMS.Business
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Renlaza.ASMS.Entities;
    using Renlaza.Stubs;

    /// <summary>
    /// A voting set on a state of a model's workflow for an item type: items that enter the state
    /// are voted on by their voters (Active is 1 while the voting is in force).
    /// </summary>
    public class ApprovalSetting
    {
        public int Id { get; set; }

        public int ModelId { get; set; }

        public RenlazaType Type { get; set; }

        public int StatusId { get; set; }

        public int Active { get; set; } = 1;
    }

    /// <summary>
    /// Votings over the store: their settings (ApprovalSetting) and one ApprovalDetailInfo per
    /// voter of an item in a round (ResultId numbers the rounds of the item). A round is open
    /// while its rows have no ApprovalDate; it closes, with the date on all its rows, when every
    /// voter has voted.
    /// </summary>
    public class ApprovalsBusiness : Interfaces.IApprovals
    {
        private static readonly object Sync = new object();

        /// <summary>
        /// The voting set on the state, or null (the active one before the others).
        /// </summary>
        public ApprovalInfo GetObjectVoting(int? p0)
        {
            var setting = Store.Table<ApprovalSetting>().Where(x => x.StatusId == p0)
                .OrderByDescending(x => x.Active == 1).ThenBy(x => x.Id).FirstOrDefault();
            return setting == null ? null : new ApprovalInfo { Active = setting.Active, StatusId = setting.StatusId };
        }

        /// <summary>
        /// Whether the current user still has to vote on the item in the state.
        /// </summary>
        public bool HasPendingVotes(int id, int stateId)
        {
            var userId = Generic.GetCurrentUser();
            return Open(id, null).Any(x => x.StatusId == stateId && x.UserId == userId && !x.Result.HasValue);
        }

        /// <summary>
        /// The votings set on the states of the model for the type.
        /// </summary>
        public List<ApprovalInfo> ListbyModel(RenlazaType tabType, int id)
        {
            return Store.Table<ApprovalSetting>().Where(x => x.ModelId == id && x.Type == tabType).OrderBy(x => x.Id)
                .Select(x => new ApprovalInfo { Active = x.Active, StatusId = x.StatusId }).ToList();
        }

        /// <summary>
        /// The voters of the item's open round.
        /// </summary>
        public List<ApprovalDetailInfo> ListCurrentbyItem(RenlazaType _type, int _id, bool _isByParents)
        {
            return Described(Open(_id, _type));
        }

        /// <summary>
        /// The voters of the item's closed rounds, by round.
        /// </summary>
        public List<ApprovalDetailInfo> ListPreviousbyItem(RenlazaType _type, int _id, bool _isByParents)
        {
            return Described(Rows(_id, _type).Where(x => x.ApprovalDate.HasValue)
                .OrderBy(x => x.ResultId).ThenBy(x => x.VotedDate ?? DateTime.MaxValue).ThenBy(x => x.UserId));
        }

        /// <summary>
        /// Records the current user's vote (and its comment) in the item's open round in the state;
        /// closes the round when every voter has voted. Tells whether the vote was recorded.
        /// </summary>
        public bool UpdateVoting(int id, int p1, int vote, string description)
        {
            var userId = Generic.GetCurrentUser();
            lock (Sync)
            {
                var round = Open(id, null).Where(x => x.StatusId == p1).ToList();
                var row = round.FirstOrDefault(x => x.UserId == userId && !x.Result.HasValue);
                if (row == null)
                {
                    return false;
                }

                row.Result = vote;
                row.Description = description;
                row.VotedDate = DateTime.Now;
                if (round.All(x => x.Result.HasValue))
                {
                    round.ForEach(x => x.ApprovalDate = row.VotedDate);
                }

                return true;
            }
        }

        /// <summary>
        /// The rows of the item (of votings for the type, when given).
        /// </summary>
        private static IEnumerable<ApprovalDetailInfo> Rows(int itemId, RenlazaType? type)
        {
            var settings = Store.Table<ApprovalSetting>();
            return Store.Table<ApprovalDetailInfo>().Where(x => x.ItemId == itemId
                && (type == null || settings.Any(s => s.Id == x.ApprovalId && s.Type == type)));
        }

        /// <summary>
        /// The rows of the item's open round: the latest round whose rows have no ApprovalDate.
        /// </summary>
        private static List<ApprovalDetailInfo> Open(int itemId, RenlazaType? type)
        {
            var open = Rows(itemId, type).Where(x => !x.ApprovalDate.HasValue).ToList();
            if (open.Count == 0)
            {
                return open;
            }

            var round = open.Max(x => x.ResultId);
            return open.Where(x => x.ResultId == round).OrderBy(x => x.UserId).ToList();
        }

        /// <summary>
        /// The rows with the names of their state, voter and group filled in where missing.
        /// </summary>
        private static List<ApprovalDetailInfo> Described(IEnumerable<ApprovalDetailInfo> rows)
        {
            var list = rows.ToList();
            foreach (var row in list)
            {
                var status = Store.Find<StatusInfo>(row.StatusId);
                row.StatusName = row.StatusName ?? status?.Name;
                row.StringStatusColor = row.StringStatusColor ?? status?.BackgroundColorRgb;
                row.UserName = row.UserName ?? Store.Find<UserInfo>(row.UserId)?.Name;
                row.GroupName = row.GroupName ?? Store.Find<GroupInfo>(row.GroupId)?.Name;
            }

            return list;
        }
    }
}

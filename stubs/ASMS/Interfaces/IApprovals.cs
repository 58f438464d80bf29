// Stand-in for the maker's Renlaza.ASMS.Interfaces.IApprovals: the members the project calls.
namespace Renlaza.ASMS.Interfaces
{
    using System;
    using System.Collections.Generic;

    public partial interface IApprovals
    {
        Renlaza.ASMS.Entities.ApprovalInfo GetObjectVoting(int? p0);

        bool HasPendingVotes(int id, int stateId);

        List<Renlaza.ASMS.Entities.ApprovalInfo> ListbyModel(Renlaza.ASMS.Entities.RenlazaType tabType, int id);

        List<Renlaza.ASMS.Entities.ApprovalDetailInfo> ListCurrentbyItem(Renlaza.ASMS.Entities.RenlazaType _type, int _id, bool _isByParents);

        List<Renlaza.ASMS.Entities.ApprovalDetailInfo> ListPreviousbyItem(Renlaza.ASMS.Entities.RenlazaType _type, int _id, bool _isByParents);

        bool UpdateVoting(int id, int p1, int vote, string description);
    }
}

// Stand-in for the maker's Renlaza.Common.Security types that the project names (skeleton; members in the files beside).
namespace Renlaza.Common.Security
{
    using System;
    using System.Collections.Generic;

    public partial class RenlazaIdentity
    {
    }

    public partial class RenlazaPrincipal
    {
    }

    public enum AuthorizationPermissionList
    {
        SolveCloseAssignItem = 1,
        IncidentsSolveCloseAssign = 2,
        DelegateReassignItem = 3,
        IncidentsDelegateReassign = 4,
        AttendItem = 5,
        IncidentsAttend = 6,
        AddItemRelations = 7,
        IncidentsAddRelations = 8,
        EditItem = 9,
        IncidentsEdit = 10,
        AddItem = 11,
        IncidentsAdd = 12,
        BasicEvidences = 13,
        IncidentsBasicEvidences = 14,
        DateEvidences = 15,
        IncidentsDateEvidences = 16,
        ViewInboundConversations = 17,
        IncidentViewInboundConversations = 18,
        ServiceOrderSolveCloseAssign = 19,
        ServiceOrderDelegateReassign = 20,
        ServiceOrderAttend = 21,
        ServiceOrderAddRelations = 22,
        ServiceOrderEdit = 23,
        ServiceOrderAdd = 24,
        ServiceOrderBasicEvidences = 25,
        ServiceOrderDateEvidences = 26,
        ServiceOrderViewInboundConversations = 27,
        ChangeSolveCloseAssign = 28,
        ChangeDelegateReassign = 29,
        ChangeAttend = 30,
        ChangeAddRelations = 31,
        ChangeEdit = 32,
        ChangeAdd = 33,
        ChangeBasicEvidences = 34,
        ChangeDateEvidences = 35,
        ChangeViewInboundConversations = 36,
        ReleaseSolveCloseAssign = 37,
        ReleaseDelegateReassign = 38,
        ReleaseAttend = 39,
        ReleaseAddRelations = 40,
        ReleaseEdit = 41,
        ReleaseAdd = 42,
        ReleaseBasicEvidences = 43,
        ReleaseDateEvidences = 44,
        ReleaseViewInboundConversations = 45,
    }

    public static partial class Encryption
    {
    }
}

// Stand-in for the maker's Renlaza.ASMS.Interfaces.IGroup: the members the project calls.
namespace Renlaza.ASMS.Interfaces
{
    using System;
    using System.Collections.Generic;

    public partial interface IGroup
    {
        List<Renlaza.ASMS.Entities.GroupInfo> ListAllGroupbyClient(int iduser, int id);

        List<Renlaza.ASMS.Entities.GroupInfo> ListAllGroupbyProject(int id);

        List<Renlaza.ASMS.Entities.GroupInfo> ListGroupbyService(int id, object p1, bool p2);

        List<Renlaza.ASMS.Entities.GroupInfo> ListGroupbyServiceProfile(int id, int profileId);

        List<Renlaza.ASMS.Entities.GroupInfo> ListGroupbyServiceState(int id, int stateId);

        List<Renlaza.ASMS.Entities.GroupInfo> SearchGroupbyProject(string criteria, int id);
    }
}

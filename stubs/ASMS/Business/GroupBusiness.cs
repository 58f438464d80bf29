// Stand-in for the maker's ASMS group business service: in-memory, over the stand-in's store.
namespace Renlaza.ASMS.Business
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Renlaza.ASMS.Entities;
    using Renlaza.ASMS.Interfaces;
    using Renlaza.Stubs;

    /// <summary>
    /// Groups over the store's GroupInfo list, their projects (ProjectMembership as Group), members
    /// (GroupMembership) and services (ServiceGroupLink).
    /// </summary>
    public class GroupBusiness : IGroup
    {
        /// <summary>
        /// The groups of the project the user is a member of.
        /// </summary>
        public List<GroupInfo> ListAllGroupbyClient(int iduser, int id)
        {
            var own = new HashSet<int>(Store.Table<GroupMembership>().Where(x => x.UserId == iduser).Select(x => x.GroupId));
            return ListAllGroupbyProject(id).Where(x => own.Contains(x.Id)).ToList();
        }

        /// <summary>
        /// Every group of the project, active or not.
        /// </summary>
        public List<GroupInfo> ListAllGroupbyProject(int id)
        {
            var members = DirectoryQuery.Members(id, RenlazaType.Group);
            return Store.Table<GroupInfo>().Where(x => members.Contains(x.Id)).OrderBy(x => x.Name).ToList();
        }

        /// <summary>
        /// The groups that attend the service; p1, when given, is a model profile id that narrows
        /// them to that profile's; p2 keeps only the active groups.
        /// </summary>
        public List<GroupInfo> ListGroupbyService(int id, object p1, bool p2)
        {
            int? profileId = p1 == null ? (int?)null : Convert.ToInt32(p1);
            return OfService(id, x => profileId == null || x.ProfileId == profileId)
                .Where(x => !p2 || x.Active == 1).ToList();
        }

        /// <summary>
        /// The groups that attend the service for that model profile.
        /// </summary>
        public List<GroupInfo> ListGroupbyServiceProfile(int id, int profileId)
        {
            return OfService(id, x => x.ProfileId == profileId);
        }

        /// <summary>
        /// The groups that attend the service in that state.
        /// </summary>
        public List<GroupInfo> ListGroupbyServiceState(int id, int stateId)
        {
            return OfService(id, x => x.StateId == stateId);
        }

        /// <summary>
        /// The groups of the project whose name or description contains the criteria.
        /// </summary>
        public List<GroupInfo> SearchGroupbyProject(string criteria, int id)
        {
            return ListAllGroupbyProject(id).Where(x => DirectoryQuery.Matches(criteria, x.Name, x.Description)).ToList();
        }

        private static List<GroupInfo> OfService(int serviceId, Func<ServiceGroupLink, bool> filter)
        {
            var groups = new HashSet<int>(Store.Table<ServiceGroupLink>()
                .Where(x => x.ServiceId == serviceId && filter(x)).Select(x => x.GroupId));
            return Store.Table<GroupInfo>().Where(x => groups.Contains(x.Id)).OrderBy(x => x.Name).ToList();
        }
    }
}

// Stand-in for the maker's ASMS projects business service: in-memory, over the stand-in's store.
namespace Renlaza.ASMS.Business
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Renlaza.ASMS.Entities;
    using Renlaza.ASMS.Interfaces;
    using Renlaza.Stubs;

    /// <summary>
    /// Projects over the store's ProjectInfo list and the users registered in them
    /// (ProjectMembership).
    /// </summary>
    public class ProjectsBusiness : IProjects
    {
        /// <summary>
        /// Every project.
        /// </summary>
        public List<ProjectInfo> ListAll()
        {
            return Store.Table<ProjectInfo>().OrderBy(x => x.Name).ToList();
        }

        /// <summary>
        /// The projects the user is registered in as a client.
        /// </summary>
        public List<ProjectInfo> ListAllByClient(int value)
        {
            return OfUser(value, DirectoryQuery.ClientKinds);
        }

        /// <summary>
        /// The projects the user (its Id) is registered in as a client.
        /// </summary>
        public List<ProjectInfo> ListByClient(object value)
        {
            return OfUser(Convert.ToInt32(value), DirectoryQuery.ClientKinds);
        }

        /// <summary>
        /// The projects the user (its Id) is registered in as a specialist.
        /// </summary>
        public List<ProjectInfo> ListBySpecialist(object value)
        {
            return OfUser(Convert.ToInt32(value), DirectoryQuery.SpecialistKinds);
        }

        private static List<ProjectInfo> OfUser(int userId, RenlazaType[] kinds)
        {
            var projects = new HashSet<int>(Store.Table<ProjectMembership>()
                .Where(x => x.ItemId == userId && kinds.Contains(x.ItemType)).Select(x => x.ProjectId));
            return Store.Table<ProjectInfo>().Where(x => projects.Contains(x.Id)).OrderBy(x => x.Name).ToList();
        }
    }
}

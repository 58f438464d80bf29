// Stand-in for the maker's ASMS user business service: in-memory, over the stand-in's store.
namespace Renlaza.ASMS.Business
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Renlaza.ASMS.Entities;
    using Renlaza.ASMS.Interfaces;
    using Renlaza.Stubs;

    /// <summary>
    /// Users (clients and specialists) over the store's UserInfo list, their projects
    /// (ProjectMembership) and groups (GroupMembership).
    /// </summary>
    public class UserBusiness : IUser
    {
        /// <summary>
        /// Stores a new user (giving it its Id) and registers it in the project as the kind given
        /// (User: client, UserAgent: specialist). A user name already taken is refused.
        /// </summary>
        public void Add(UserInfo user, int projectId, RenlazaType _RegisterType)
        {
            if (user == null)
            {
                throw new ArgumentNullException(nameof(user));
            }

            if (!string.IsNullOrEmpty(user.UserName) && GetbyUserName(user.UserName) != null)
            {
                throw new ArgumentException("UserNameAlreadyExists");
            }

            user.Id = 0;
            Store.Add(user);
            DirectoryQuery.Join(projectId, user.Id, _RegisterType);
        }

        /// <summary>
        /// The user with that user name (ignoring case), or null.
        /// </summary>
        public UserInfo GetbyUserName(string userName)
        {
            return string.IsNullOrEmpty(userName) ? null
                : Store.Table<UserInfo>().FirstOrDefault(x => string.Equals(x.UserName, userName, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// The user with that Id, or null.
        /// </summary>
        public UserInfo GetObject(int value)
        {
            return Store.Find<UserInfo>(value);
        }

        /// <summary>
        /// The clients associated with the CI (its user links, CMDB CIRelation), within the project
        /// (any project when 0); with p2, the active ones only.
        /// </summary>
        public List<UserInfo> ListAllClientbyCI(int id, int projectId, bool p2)
        {
            var associated = new HashSet<int>(CiUserIds(id));
            var clients = DirectoryQuery.Members(projectId == 0 ? (int?)null : projectId, DirectoryQuery.ClientKinds);
            return Store.Table<UserInfo>()
                .Where(x => associated.Contains(x.Id) && clients.Contains(x.Id) && (!p2 || IsActive(x)))
                .OrderBy(x => x.Name).ToList();
        }

        /// <summary>
        /// Every member of the group (active or not) registered as a specialist of the project.
        /// </summary>
        public List<UserInfo> ListAllSpecialistbyGroup(int id, int projectId)
        {
            return GroupSpecialists(id, projectId, false, false);
        }

        /// <summary>
        /// The active members of the group that take assignments now (and are specialists of the
        /// project when one is given).
        /// </summary>
        public List<UserInfo> ListAvailableSpecialistbyGroup(int id, int? projectId)
        {
            return GroupSpecialists(id, projectId, true, true);
        }

        /// <summary>
        /// The active members of the group (specialists of the project when one is given).
        /// </summary>
        public List<UserInfo> ListSpecialistbyGroup(int id, int? projectId)
        {
            return GroupSpecialists(id, projectId, true, false);
        }

        /// <summary>
        /// The specialists of the project (active or not) whose name, user name or email contains
        /// the criteria.
        /// </summary>
        public List<UserInfo> SearchAllSpecialistbyProject(string criteria, int id)
        {
            return Search(criteria, DirectoryQuery.Members(id, DirectoryQuery.SpecialistKinds), false);
        }

        /// <summary>
        /// The active clients of the project that belong to the company and match the criteria.
        /// </summary>
        public List<UserInfo> SearchClientbyCompany(string criteria, int value, int id)
        {
            return Search(criteria, DirectoryQuery.Members(id, DirectoryQuery.ClientKinds), true)
                .Where(x => x.CompanyId == value).ToList();
        }

        /// <summary>
        /// The active clients of the project that match the criteria.
        /// </summary>
        public List<UserInfo> SearchClientbyProject(string criteria, int id)
        {
            return Search(criteria, DirectoryQuery.Members(id, DirectoryQuery.ClientKinds), true);
        }

        /// <summary>
        /// The active clients of any of the projects that match the criteria, one page of them;
        /// pageClient.Count gets the number of matches.
        /// </summary>
        public List<UserInfo> SearchClientbyProjects(string criteria, int[] projects, PageInfo pageClient)
        {
            var members = new HashSet<int>((projects ?? new int[0])
                .SelectMany(p => DirectoryQuery.Members(p, DirectoryQuery.ClientKinds)));
            return DirectoryQuery.Page(Search(criteria, members, true), pageClient);
        }

        /// <summary>
        /// The active users of the project (clients and specialists) that can be related to the
        /// item and match the criteria; the item itself does not narrow the list.
        /// </summary>
        public List<UserInfo> SearchbyItem(string criteria, int itemId, RenlazaType itemType, int projectId)
        {
            var kinds = DirectoryQuery.ClientKinds.Concat(DirectoryQuery.SpecialistKinds).ToArray();
            return Search(criteria, DirectoryQuery.Members(projectId, kinds), true);
        }

        /// <summary>
        /// Updates the stored user with that Id (members the given one leaves null, or ids it leaves
        /// at 0, keep their value) and registers it, as the kind given, in each of the projects
        /// (its other registrations stay).
        /// </summary>
        public void Update(UserInfo user, int[] projects, RenlazaType _RegisterType)
        {
            if (user == null)
            {
                throw new ArgumentNullException(nameof(user));
            }

            var table = Store.Table<UserInfo>();
            var index = table.FindIndex(x => x.Id == user.Id);
            if (index < 0)
            {
                throw new ArgumentException("UserIdNotExist");
            }

            var other = GetbyUserName(user.UserName);
            if (other != null && other.Id != user.Id)
            {
                throw new ArgumentException("UserNameAlreadyExists");
            }

            foreach (var property in typeof(UserInfo).GetProperties().Where(x => x.CanWrite))
            {
                var value = property.GetValue(user, null);
                if (value == null || (property.PropertyType == typeof(int?) && property.Name.EndsWith("Id") && (int)value == 0))
                {
                    property.SetValue(user, property.GetValue(table[index], null), null);
                }
            }

            table[index] = user;
            foreach (var projectId in (projects ?? new int[0]).Where(x => x > 0).Distinct())
            {
                DirectoryQuery.Join(projectId, user.Id, _RegisterType);
            }
        }

        /// <summary>
        /// Active: the Active flag when it is set, else IsActive.
        /// </summary>
        internal static bool IsActive(UserInfo user)
        {
            return user.Active.HasValue ? user.Active.Value == 1 : user.IsActive;
        }

        private static List<UserInfo> Search(string criteria, HashSet<int> members, bool activeOnly)
        {
            return Store.Table<UserInfo>()
                .Where(x => members.Contains(x.Id) && (!activeOnly || IsActive(x))
                    && DirectoryQuery.Matches(criteria, x.Name, x.UserName, x.Email))
                .OrderBy(x => x.Name).ToList();
        }

        private static List<UserInfo> GroupSpecialists(int groupId, int? projectId, bool activeOnly, bool availableOnly)
        {
            var members = Store.Table<GroupMembership>()
                .Where(x => x.GroupId == groupId && (!availableOnly || x.Available))
                .Select(x => x.UserId).ToList();
            var specialists = projectId == null ? null : DirectoryQuery.Members(projectId, DirectoryQuery.SpecialistKinds);
            return Store.Table<UserInfo>()
                .Where(x => members.Contains(x.Id) && (specialists == null || specialists.Contains(x.Id))
                    && (!activeOnly || IsActive(x)))
                .OrderBy(x => x.Name).ToList();
        }

        private static IEnumerable<int> CiUserIds(int ciId)
        {
            return Store.Table<CMDB.Business.CIRelation>()
                .Where(x => x.CIId == ciId && x.Kind == CMDB.Business.CIRelationKind.User)
                .Select(x => x.RelatedId).ToList();
        }
    }
}

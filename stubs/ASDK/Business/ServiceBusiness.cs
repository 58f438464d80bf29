// Stand-in for the maker's ASDK service business service: in-memory, over the stand-in's store.
namespace Renlaza.ASDK.Business
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Renlaza.ASDK.Entities;
    using Renlaza.ASDK.Interfaces;
    using Renlaza.ASMS.Business;
    using Renlaza.ASMS.Entities;
    using Renlaza.Stubs;

    /// <summary>
    /// The services of the projects in the store's ServiceInfo list. Who may use a service is
    /// told by its relations (AsdkServiceRelation): users directly, through their company or
    /// through their groups (GroupMembership); CIs and companies the same way. Services filed in
    /// folders are FolderItem records of type Service. Services read are copies with their names filled.
    /// </summary>
    public class ServiceBusiness : IService
    {
        /// <summary>
        /// The service (a copy), or null.
        /// </summary>
        public ServiceInfo GetObject(int id)
        {
            var service = Store.Find<ServiceInfo>(id);
            return service == null ? null : Described(service);
        }

        /// <summary>
        /// The project's services, by name.
        /// </summary>
        public List<ServiceInfo> List(int projectId)
        {
            return Output(Store.Table<ServiceInfo>().Where(x => x.ProjectId == projectId));
        }

        /// <summary>
        /// The active services related to the CI, of the project (any when null), offered for
        /// the item types and in the folder (p3, when given).
        /// </summary>
        public List<ServiceInfo> ListbyCi(int value, int? projectId, RenlazaType[] p2, object p3)
        {
            var related = RelatedTo(value, RenlazaType.CI);
            return Output(Active(projectId, p2, p3).Where(x => related.Contains(x.Id)));
        }

        /// <summary>
        /// The active services of the project the user may use.
        /// </summary>
        public List<ServiceInfo> ListbyClient(int userId, int id)
        {
            var usable = UsableBy(userId);
            return Output(Active(id, null, null).Where(x => usable.Contains(x.Id)));
        }

        /// <summary>
        /// The active services of the project the user may use, offered for the item types and
        /// in the folder (p3, when given).
        /// </summary>
        public List<ServiceInfo> ListbyClient(int value0, int value1, RenlazaType[] p2, object p3)
        {
            var usable = UsableBy(value0);
            return Output(Active(value1, p2, p3).Where(x => usable.Contains(x.Id)));
        }

        /// <summary>
        /// The active services related to the company, of the project (any when null), offered
        /// for the item types and in the folder (p3, when given).
        /// </summary>
        public List<ServiceInfo> ListbyCompany(int value, int? projectId, RenlazaType[] p2, object p3)
        {
            var related = RelatedTo(value, RenlazaType.Company);
            return Output(Active(projectId, p2, p3).Where(x => related.Contains(x.Id)));
        }

        /// <summary>
        /// The services filed in the folder, in the repository (Open/Closed by their state, others all).
        /// </summary>
        public List<ServiceInfo> ListbyFolder(int id, RepositoryType serviceDesk)
        {
            var filed = InFolder(id);
            return Output(Store.Table<ServiceInfo>().Where(x => filed.Contains(x.Id) && AsdkQuery.InRepository(x.isClosed, serviceDesk)));
        }

        /// <summary>
        /// The active services of the project the user (second argument) may use that meet the conditions.
        /// </summary>
        public List<ServiceInfo> ListResultSearch(List<SearchCondition> search, object value, int projectId)
        {
            var usable = UsableBy(Convert.ToInt32(value));
            return Output(Active(projectId, null, null).Where(x => usable.Contains(x.Id)).Select(Described).Where(x => AsdkQuery.Matches(x, search)));
        }

        /// <summary>
        /// The project's services offered for the item type whose name or description has every
        /// word of the criteria, open or closed.
        /// </summary>
        public List<ServiceInfo> Search(string criteria, int id, RenlazaType itemType, object p3, object p4, object p5)
        {
            return Output(Store.Table<ServiceInfo>().Where(x => x.ProjectId == id && Offers(x.Id, new[] { itemType })
                && AsdkQuery.HasText(criteria, x.Name, x.Description)));
        }

        /// <summary>
        /// As <see cref="Search"/>, the active services only.
        /// </summary>
        public List<ServiceInfo> SearchActive(string criteria, int id, RenlazaType itemType, object p3, object p4)
        {
            return Output(Active(id, new[] { itemType }, null).Where(x => AsdkQuery.HasText(criteria, x.Name, x.Description)));
        }

        /// <summary>
        /// The Ids of the services the user may use (see <see cref="Grants"/>).
        /// </summary>
        internal static HashSet<int> UsableBy(int userId)
        {
            return new HashSet<int>(Store.Table<AsdkServiceRelation>().Where(Grants(userId)).Select(x => x.ServiceId));
        }

        /// <summary>
        /// Tells the relations that let the user use their service: to the user, to the user's
        /// company or to one of the user's groups.
        /// </summary>
        internal static Func<AsdkServiceRelation, bool> Grants(int userId)
        {
            var companyId = Store.Find<UserInfo>(userId)?.CompanyId;
            var groups = new HashSet<int>(Store.Table<GroupMembership>().Where(x => x.UserId == userId).Select(x => x.GroupId));
            return x => (AsdkQuery.SameKind(x.ItemType, RenlazaType.User) && x.ItemId == userId)
                || (x.ItemType == RenlazaType.Company && companyId.HasValue && x.ItemId == companyId.Value)
                || (x.ItemType == RenlazaType.Group && groups.Contains(x.ItemId));
        }

        /// <summary>
        /// True when the service is offered for one of the item types: it has a category enabled
        /// for one of them, or it has no categories at all (no types given: true).
        /// </summary>
        internal static bool Offers(int serviceId, RenlazaType[] types)
        {
            if (types == null || types.Length == 0)
            {
                return true;
            }

            var categories = new HashSet<int>(Store.Table<CategoryInfo>().Where(x => x.ServiceId == serviceId).Select(x => x.Id));
            return categories.Count == 0 || Store.Table<CategoryTypeInfo>().Any(x => x.CategoryId.HasValue && categories.Contains(x.CategoryId.Value)
                && x.Type.HasValue && AsdkQuery.OfKinds(x.Type.Value, types));
        }

        /// <summary>
        /// A copy of the service with the names it lacks taken from the store.
        /// </summary>
        internal static ServiceInfo Described(ServiceInfo service)
        {
            var copy = AsdkQuery.Copy(service);
            copy.SlaName = copy.SlaName ?? AsdkQuery.SlaName(copy.SlaId);
            copy.GroupName = copy.GroupName ?? AsdkQuery.GroupName(copy.GroupId);
            copy.ResponsibleName = copy.ResponsibleName ?? AsdkQuery.UserName(copy.ResponsibleId);
            copy.StateName = copy.StateName ?? (copy.StateId > 0 ? Store.Find<StatusInfo>(copy.StateId)?.Name : null);
            copy.ReasonName = copy.ReasonName ?? (copy.ReasonId > 0 ? Store.Table<StatusReasonInfo>().FirstOrDefault(x => x.Id == copy.ReasonId)?.Name : null);
            return copy;
        }

        private static HashSet<int> RelatedTo(int itemId, RenlazaType kind)
        {
            return new HashSet<int>(Store.Table<AsdkServiceRelation>().Where(x => x.ItemId == itemId && AsdkQuery.SameKind(x.ItemType, kind)).Select(x => x.ServiceId));
        }

        private static HashSet<int> InFolder(int folderId)
        {
            return new HashSet<int>(Store.Table<FolderItem>().Where(x => x.FolderId == folderId && AsdkQuery.SameKind(x.ItemType, RenlazaType.Service)).Select(x => x.ItemId));
        }

        /// <summary>
        /// The open services of the project (any when null), offered for the types, in the folder (when given).
        /// </summary>
        private static IEnumerable<ServiceInfo> Active(int? projectId, RenlazaType[] types, object folder)
        {
            var filed = folder == null ? null : InFolder(Convert.ToInt32(folder));
            return Store.Table<ServiceInfo>().ToList().Where(x => !x.isClosed && (projectId == null || x.ProjectId == projectId)
                && (filed == null || filed.Contains(x.Id)) && Offers(x.Id, types));
        }

        private static List<ServiceInfo> Output(IEnumerable<ServiceInfo> rows)
        {
            return rows.Select(Described).OrderBy(x => x.Name).ToList();
        }
    }
}

// Stand-in for the maker's ASDK SLA business service: in-memory, over the stand-in's store.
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
    /// The SLAs (the store's SlaInfo list) and the records related to each service with the SLA
    /// that holds for them (AsdkServiceRelation: users, companies, groups, CIs, providers...).
    /// </summary>
    public class SlaBusiness : ISla
    {
        /// <summary>
        /// The relation of the record of that kind to the service, or null.
        /// </summary>
        public SlaRelationInfo GetbyServiceandItem(int id, int value, RenlazaType assetItem)
        {
            var relation = Store.Table<AsdkServiceRelation>().FirstOrDefault(x => x.ServiceId == id && x.ItemId == value && AsdkQuery.SameKind(x.ItemType, assetItem));
            return relation == null ? null : Describe(relation);
        }

        /// <summary>
        /// The SLAs (type Ans; SlaInfo holds no other kind) the project's services use, on
        /// themselves or for their related records, by name.
        /// </summary>
        public List<SlaInfo> List(int projectId, RenlazaType ans)
        {
            if (ans != RenlazaType.Ans)
            {
                return new List<SlaInfo>();
            }

            var services = new HashSet<int>(Store.Table<ServiceInfo>().Where(x => x.ProjectId == projectId).Select(x => x.Id));
            var used = new HashSet<int>(Store.Table<ServiceInfo>().Where(x => services.Contains(x.Id)).Select(x => x.SlaId)
                .Concat(Store.Table<AsdkServiceRelation>().Where(x => services.Contains(x.ServiceId) && x.SlaId.HasValue).Select(x => x.SlaId.Value)));
            return Store.Table<SlaInfo>().Where(x => used.Contains(x.Id)).OrderBy(x => x.Name).Select(AsdkQuery.Copy).ToList();
        }

        /// <summary>
        /// The relations of the record of that kind to services (of the project p2, when given).
        /// </summary>
        public List<SlaRelationInfo> ListRelationbyItem(object id, RenlazaType group, object p2)
        {
            var itemId = Convert.ToInt32(id);
            var projectId = p2 == null ? (int?)null : Convert.ToInt32(p2);
            return Relations(x => x.ItemId == itemId && AsdkQuery.SameKind(x.ItemType, group), projectId)
                .OrderBy(x => x.ServiceName).ToList();
        }

        /// <summary>
        /// The records of that kind related to the service, by name.
        /// </summary>
        public List<SlaRelationInfo> ListRelationbyService(int id, RenlazaType _RelationType)
        {
            return Relations(x => x.ServiceId == id && AsdkQuery.SameKind(x.ItemType, _RelationType), null)
                .OrderBy(x => x.ItemName).ToList();
        }

        /// <summary>
        /// The records of that kind related to the service of the project whose name has every
        /// word of the criteria, by name.
        /// </summary>
        public List<SlaRelationInfo> SearchItembyService(string criteria, int p1, int id, RenlazaType provider)
        {
            return Relations(x => x.ServiceId == id && AsdkQuery.SameKind(x.ItemType, provider), p1)
                .Where(x => AsdkQuery.HasText(criteria, x.ItemName)).OrderBy(x => x.ItemName).ToList();
        }

        /// <summary>
        /// The active services of the project offered for the item type that the record of that
        /// kind may use (a user also through the user's company and groups), whose name has every
        /// word of the criteria, by name.
        /// </summary>
        public List<SlaRelationInfo> SearchServicebyItem(string criteria, int id, int value, RenlazaType user, RenlazaType itemType)
        {
            var match = AsdkQuery.SameKind(user, RenlazaType.User) ? ServiceBusiness.Grants(value)
                : x => x.ItemId == value && AsdkQuery.SameKind(x.ItemType, user);
            return Relations(match, id)
                .Where(x => !(Store.Find<ServiceInfo>(x.ServiceId)?.isClosed ?? true) && ServiceBusiness.Offers(x.ServiceId, new[] { itemType })
                    && AsdkQuery.HasText(criteria, x.ServiceName))
                .GroupBy(x => x.ServiceId).Select(x => x.First())
                .OrderBy(x => x.ServiceName).ToList();
        }

        /// <summary>
        /// The relations that match, whose service is of the project (when given), described.
        /// </summary>
        private static IEnumerable<SlaRelationInfo> Relations(Func<AsdkServiceRelation, bool> match, int? projectId)
        {
            return Store.Table<AsdkServiceRelation>().ToList().Where(match)
                .Where(x => projectId == null || Store.Find<ServiceInfo>(x.ServiceId)?.ProjectId == projectId)
                .Select(Describe);
        }

        private static SlaRelationInfo Describe(AsdkServiceRelation relation)
        {
            return new SlaRelationInfo
            {
                ItemId = relation.ItemId,
                ItemName = relation.ItemName ?? AsdkQuery.NameOf(relation.ItemType, relation.ItemId),
                ServiceId = relation.ServiceId,
                ServiceName = AsdkQuery.ServiceName(relation.ServiceId),
                SlaId = relation.SlaId,
                SlaName = AsdkQuery.SlaName(relation.SlaId),
            };
        }
    }
}

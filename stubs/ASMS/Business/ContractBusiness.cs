// Stand-in for the maker's ASMS contract business service: in-memory, over the stand-in's store.
namespace Renlaza.ASMS.Business
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Renlaza.ASMS.Entities;
    using Renlaza.ASMS.Interfaces;
    using Renlaza.Stubs;

    /// <summary>
    /// Contracts, purchases, licences and warranties over the store's ContractInfo list, their CIs
    /// (ContractCiLink) and projects (ProjectMembership as their type).
    /// </summary>
    public class ContractBusiness : IContract
    {
        /// <summary>
        /// Relates the document to the CI (once).
        /// </summary>
        public void AddCi(int id, int relatedItemId)
        {
            if (Store.Find<ContractInfo>(relatedItemId) == null)
            {
                throw new ArgumentException("InvalidContractId");
            }

            if (!Store.Table<ContractCiLink>().Any(x => x.CiId == id && x.ContractId == relatedItemId))
            {
                Store.Add(new ContractCiLink { CiId = id, ContractId = relatedItemId });
            }
        }

        /// <summary>
        /// Removes the relation of the document with the CI.
        /// </summary>
        public void DeleteCi(int id, int relatedItemId)
        {
            var table = Store.Table<ContractCiLink>();
            foreach (var link in table.Where(x => x.CiId == id && x.ContractId == relatedItemId).ToList())
            {
                Store.Remove<ContractCiLink>(link.Id);
            }
        }

        /// <summary>
        /// The documents of that type related to the CI: the closed ones (ended before now) when
        /// isClosed, else the open ones.
        /// </summary>
        public List<ContractInfo> ListbyCi(int id, RenlazaType _RelatedItemType, bool isClosed)
        {
            var related = new HashSet<int>(Store.Table<ContractCiLink>().Where(x => x.CiId == id).Select(x => x.ContractId));
            return Store.Table<ContractInfo>()
                .Where(x => related.Contains(x.Id) && x.Type == _RelatedItemType && IsClosed(x) == isClosed)
                .OrderBy(x => x.Name).ToList();
        }

        /// <summary>
        /// The documents of that type in the project, not yet related to the CI, whose name,
        /// description or company contains the filter.
        /// </summary>
        public List<ContractInfo> SearchnoCi(string filter, int projectId, int id, RenlazaType documentType)
        {
            var related = new HashSet<int>(Store.Table<ContractCiLink>().Where(x => x.CiId == id).Select(x => x.ContractId));
            var inProject = DirectoryQuery.Members(projectId, documentType);
            return Store.Table<ContractInfo>()
                .Where(x => x.Type == documentType && inProject.Contains(x.Id) && !related.Contains(x.Id)
                    && DirectoryQuery.Matches(filter, x.Name, x.Description, x.CompanyName))
                .OrderBy(x => x.Name).ToList();
        }

        private static bool IsClosed(ContractInfo contract)
        {
            return contract.EndDate.HasValue && contract.EndDate.Value < DateTime.Now;
        }
    }
}

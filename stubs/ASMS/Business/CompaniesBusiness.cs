// Stand-in for the maker's ASMS companies business service: in-memory, over the stand-in's store.
namespace Renlaza.ASMS.Business
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Renlaza.ASMS.Entities;
    using Renlaza.ASMS.Interfaces;
    using Renlaza.Stubs;

    /// <summary>
    /// Companies and providers over the store's CompanyInfo list and their project registrations
    /// (ProjectMembership as Company or Provider); a client's company is its UserInfo.CompanyId.
    /// </summary>
    public class CompaniesBusiness : ICompanies
    {
        /// <summary>
        /// Stores a new company (giving it its Id) and registers it in the project as the kind
        /// given (Company, Provider...).
        /// </summary>
        public void Add(CompanyInfo company, int projectId, RenlazaType _RegisterType)
        {
            if (company == null)
            {
                throw new ArgumentNullException(nameof(company));
            }

            company.Id = 0;
            Store.Add(company);
            DirectoryQuery.Join(projectId, company.Id, _RegisterType);
        }

        /// <summary>
        /// The company with that Id, or null.
        /// </summary>
        public CompanyInfo GetObject(int id)
        {
            return Store.Find<CompanyInfo>(id);
        }

        /// <summary>
        /// The company of the client, when it is registered in the project.
        /// </summary>
        public List<CompanyInfo> ListCompanybyClient(int iduser, int id)
        {
            return OfClient(iduser, id).ToList();
        }

        /// <summary>
        /// The providers of the project (active or not) whose name, NIT or description contains
        /// the criteria.
        /// </summary>
        public List<CompanyInfo> SearchAllProviderbyProject(string criteria, int id)
        {
            return Search(criteria, DirectoryQuery.Members(id, DirectoryQuery.ProviderKinds), false);
        }

        /// <summary>
        /// The company of the client in the project, when it matches the criteria and is active.
        /// </summary>
        public List<CompanyInfo> SearchCompanybyClient(string criteria, int value, int id)
        {
            return OfClient(value, id).Where(x => x.isActive && Matches(criteria, x)).ToList();
        }

        /// <summary>
        /// The active companies of the project that match the criteria.
        /// </summary>
        public List<CompanyInfo> SearchCompanybyProject(string criteria, int id)
        {
            return Search(criteria, DirectoryQuery.Members(id, DirectoryQuery.CompanyKinds), true);
        }

        /// <summary>
        /// The active companies of any of the projects that match the criteria, one page of them;
        /// pageClient.Count gets the number of matches.
        /// </summary>
        public List<CompanyInfo> SearchCompanybyProjects(string criteria, int[] projects, PageInfo pageClient)
        {
            var members = new HashSet<int>((projects ?? new int[0])
                .SelectMany(p => DirectoryQuery.Members(p, DirectoryQuery.CompanyKinds)));
            return DirectoryQuery.Page(Search(criteria, members, true), pageClient);
        }

        /// <summary>
        /// Replaces the stored company with that Id.
        /// </summary>
        public void Update(CompanyInfo company)
        {
            if (company == null)
            {
                throw new ArgumentNullException(nameof(company));
            }

            var table = Store.Table<CompanyInfo>();
            var index = table.FindIndex(x => x.Id == company.Id);
            if (index < 0)
            {
                throw new ArgumentException("InvalidCompanyId");
            }

            table[index] = company;
        }

        private static IEnumerable<CompanyInfo> OfClient(int userId, int projectId)
        {
            var user = Store.Find<UserInfo>(userId);
            if (user?.CompanyId == null)
            {
                return Enumerable.Empty<CompanyInfo>();
            }

            var kinds = DirectoryQuery.CompanyKinds.Concat(DirectoryQuery.ProviderKinds).ToArray();
            var members = DirectoryQuery.Members(projectId, kinds);
            return Store.Table<CompanyInfo>().Where(x => x.Id == user.CompanyId.Value && members.Contains(x.Id));
        }

        private static bool Matches(string criteria, CompanyInfo company)
        {
            return DirectoryQuery.Matches(criteria, company.Name, company.Nit, company.Description);
        }

        private static List<CompanyInfo> Search(string criteria, HashSet<int> members, bool activeOnly)
        {
            return Store.Table<CompanyInfo>()
                .Where(x => members.Contains(x.Id) && (!activeOnly || x.isActive) && Matches(criteria, x))
                .OrderBy(x => x.Name).ToList();
        }
    }
}

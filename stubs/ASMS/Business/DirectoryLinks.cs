// Stand-in for the maker's ASMS relation tables: the records that tie users, companies, groups and documents to projects, groups, services and CIs, kept in the stand-in's store.
namespace Renlaza.ASMS.Business
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Renlaza.ASMS.Entities;

    /// <summary>
    /// A record registered in a project as one kind: a user as User (client) or UserAgent
    /// (specialist), a company as Company or Provider, a group as Group, a document as its type.
    /// </summary>
    public class ProjectMembership
    {
        public int Id { get; set; }

        public int ProjectId { get; set; }

        public int ItemId { get; set; }

        public RenlazaType ItemType { get; set; }
    }

    /// <summary>
    /// A user in a group (specialists in support groups, clients in client groups); Available
    /// tells whether the specialist takes assignments now.
    /// </summary>
    public class GroupMembership
    {
        public int Id { get; set; }

        public int GroupId { get; set; }

        public int UserId { get; set; }

        public bool Available { get; set; } = true;
    }

    /// <summary>
    /// A group that attends a service, optionally only for one model profile or one state.
    /// </summary>
    public class ServiceGroupLink
    {
        public int Id { get; set; }

        public int ServiceId { get; set; }

        public int GroupId { get; set; }

        public int? ProfileId { get; set; }

        public int? StateId { get; set; }
    }

    /// <summary>
    /// A contract, purchase, licence or warranty document related to a CI.
    /// </summary>
    public class ContractCiLink
    {
        public int Id { get; set; }

        public int ContractId { get; set; }

        public int CiId { get; set; }
    }

    /// <summary>
    /// A catalog (CITY, CHARGES, IMPACT...): its values are the CatalogValuesInfo records with its Id.
    /// </summary>
    public class CatalogDefinition
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }
    }

    /// <summary>
    /// A cost centre used by a project as one type (cost or income centre).
    /// </summary>
    public class CostCenterProjectLink
    {
        public int Id { get; set; }

        public int ProjectId { get; set; }

        public int CostCenterId { get; set; }

        public Common.Entities.CostCenterType Type { get; set; }
    }

    /// <summary>
    /// An item type an integration handles (its records are imported through it).
    /// </summary>
    public class IntegrationScope
    {
        public int Id { get; set; }

        public int IntegrationId { get; set; }

        public RenlazaType ItemType { get; set; }
    }

    /// <summary>
    /// The look of one console for a brand.
    /// </summary>
    public class BrandConsoleEntry : BrandConsoleInfo
    {
        public int Id { get; set; }

        public RenlazaConsoleType Console { get; set; }
    }

    /// <summary>
    /// One cell of a priority matrix: the priority of an impact and an urgency, for a project and
    /// an item type (null: any).
    /// </summary>
    public class PriorityMatrixEntry : MatrixInfo
    {
        public int Id { get; set; }

        public int ImpactId { get; set; }

        public int UrgencyId { get; set; }

        public int? ProjectId { get; set; }

        public RenlazaType? ItemType { get; set; }
    }

    /// <summary>
    /// A service-level metric with its identity.
    /// </summary>
    public class MetricEntry : ASDK.Entities.MetricInfo
    {
        public int Id { get; set; }

        public string Name { get; set; }
    }

    /// <summary>
    /// A metric applied by an SLA, with its limit.
    /// </summary>
    public class SlaMetricEntry : ASDK.Entities.SlaMetricInfo
    {
        public int Id { get; set; }

        public int SlaId { get; set; }

        public bool IsActive { get; set; } = true;
    }

    /// <summary>
    /// A profile (ModelProfileInfo) of a model of an item type.
    /// </summary>
    public class ModelProfileLink
    {
        public int Id { get; set; }

        public int ModelId { get; set; }

        public RenlazaType ItemType { get; set; }

        public int ProfileId { get; set; }
    }

    /// <summary>
    /// A mail template offered for a model of an item type.
    /// </summary>
    public class MailTemplateLink
    {
        public int Id { get; set; }

        public int TemplateId { get; set; }

        public int ModelId { get; set; }

        public RenlazaType ItemType { get; set; }
    }

    /// <summary>
    /// A mail handed to the mail service: with no mail server, it is kept here as sent.
    /// </summary>
    public class SentMail
    {
        public int Id { get; set; }

        public string Receiver { get; set; }

        public string Subject { get; set; }

        public string Body { get; set; }

        public string Category { get; set; }

        public bool IsBodyHTML { get; set; }

        public Common.Entities.ApplicationCode ApplicationCode { get; set; }

        public int? ProjectId { get; set; }

        public DateTime SentDate { get; set; }

        public List<string> Attachments { get; set; }
    }

    /// <summary>
    /// Text matching and paging shared by the directory services.
    /// </summary>
    internal static class DirectoryQuery
    {
        /// <summary>The kinds a client (end user) is registered as.</summary>
        internal static readonly RenlazaType[] ClientKinds = { RenlazaType.User, RenlazaType.Client, RenlazaType.Customer, RenlazaType.Contact };

        /// <summary>The kinds a specialist (agent) is registered as.</summary>
        internal static readonly RenlazaType[] SpecialistKinds = { RenlazaType.UserAgent, RenlazaType.Technician };

        /// <summary>The kinds a client company is registered as.</summary>
        internal static readonly RenlazaType[] CompanyKinds = { RenlazaType.Company, RenlazaType.Customer };

        /// <summary>The kinds a provider company is registered as.</summary>
        internal static readonly RenlazaType[] ProviderKinds = { RenlazaType.Provider, RenlazaType.Supplier };

        /// <summary>
        /// True when the criteria is empty or one of the texts contains it, ignoring case.
        /// </summary>
        internal static bool Matches(string criteria, params string[] texts)
        {
            if (string.IsNullOrWhiteSpace(criteria))
            {
                return true;
            }

            criteria = criteria.Trim();
            return texts.Any(x => x != null && x.IndexOf(criteria, StringComparison.OrdinalIgnoreCase) >= 0);
        }

        /// <summary>
        /// The ids of the records registered in the project (any project when null) as one of the kinds.
        /// </summary>
        internal static HashSet<int> Members(int? projectId, params RenlazaType[] kinds)
        {
            return new HashSet<int>(Stubs.Store.Table<ProjectMembership>()
                .Where(x => (projectId == null || x.ProjectId == projectId) && kinds.Contains(x.ItemType))
                .Select(x => x.ItemId));
        }

        /// <summary>
        /// Records the membership once.
        /// </summary>
        internal static void Join(int projectId, int itemId, RenlazaType kind)
        {
            var table = Stubs.Store.Table<ProjectMembership>();
            if (!table.Any(x => x.ProjectId == projectId && x.ItemId == itemId && x.ItemType == kind))
            {
                Stubs.Store.Add(new ProjectMembership { ProjectId = projectId, ItemId = itemId, ItemType = kind });
            }
        }

        /// <summary>
        /// Sorts by the page's OrderBy property (when the type has it), sets page.Count to the
        /// number of matches and gives the rows from StartIndex, PageSize of them (all when 0).
        /// </summary>
        internal static List<T> Page<T>(IEnumerable<T> rows, PageInfo page)
        {
            var list = rows.ToList();
            if (page == null)
            {
                return list;
            }

            page.Count = list.Count;
            var property = string.IsNullOrEmpty(page.OrderBy) ? null
                : typeof(T).GetProperties().FirstOrDefault(x => x.Name.Equals(page.OrderBy, StringComparison.OrdinalIgnoreCase));
            if (property != null)
            {
                list = page.Direction == SortDirectionCode.Desc
                    ? list.OrderByDescending(x => property.GetValue(x, null)).ToList()
                    : list.OrderBy(x => property.GetValue(x, null)).ToList();
            }

            IEnumerable<T> result = list.Skip(Math.Max(page.StartIndex, 0));
            return (page.PageSize > 0 ? result.Take(page.PageSize) : result).ToList();
        }
    }
}

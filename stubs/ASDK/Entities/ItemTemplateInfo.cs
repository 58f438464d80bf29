// Stand-in for the maker's Renlaza.ASDK.Entities.ItemTemplateInfo: the members the project calls.
namespace Renlaza.ASDK.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class ItemTemplateInfo
    {
        public Renlaza.ASMS.Entities.RenlazaType? CaseType { get; set; }

        public int? CategoryId { get; set; }

        public string CategoryName { get; set; }

        public int? CiId { get; set; }

        public string CiName { get; set; }

        public int? CompanyId { get; set; }

        public string CompanyName { get; set; }

        public int? CustomerId { get; set; }

        public string CustomerName { get; set; }

        public int? GroupId { get; set; }

        public string GroupName { get; set; }

        public int? Id { get; set; }

        public int? ImpactId { get; set; }

        public string Name { get; set; }

        public int? PriorityId { get; set; }

        public int? ProjectId { get; set; }

        public int? ResponsibleId { get; set; }

        public string ResponsibleName { get; set; }

        public int? ServiceId { get; set; }

        public string ServiceName { get; set; }

        public int? UrgencyId { get; set; }

        public int? UserId { get; set; }

        public string UserName { get; set; }
    }
}

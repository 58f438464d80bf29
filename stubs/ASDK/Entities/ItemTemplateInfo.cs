// Stand-in for the maker's Renlaza.ASDK.Entities.ItemTemplateInfo: the members the project calls.
namespace Renlaza.ASDK.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class ItemTemplateInfo
    {
        public string /*guess*/ CaseType { get; set; }

        public int /*guess*/ CategoryId { get; set; }

        public string /*guess*/ CategoryName { get; set; }

        public int /*guess*/ CiId { get; set; }

        public string /*guess*/ CiName { get; set; }

        public int /*guess*/ CompanyId { get; set; }

        public string /*guess*/ CompanyName { get; set; }

        public int /*guess*/ CustomerId { get; set; }

        public string /*guess*/ CustomerName { get; set; }

        public int /*guess*/ GroupId { get; set; }

        public string /*guess*/ GroupName { get; set; }

        public int /*guess*/ Id { get; set; }

        public int /*guess*/ ImpactId { get; set; }

        public string /*guess*/ Name { get; set; }

        public int /*guess*/ PriorityId { get; set; }

        public int /*guess*/ ProjectId { get; set; }

        public int /*guess*/ ResponsibleId { get; set; }

        public string /*guess*/ ResponsibleName { get; set; }

        public int /*guess*/ ServiceId { get; set; }

        public string /*guess*/ ServiceName { get; set; }

        public int /*guess*/ UrgencyId { get; set; }

        public int /*guess*/ UserId { get; set; }

        public string /*guess*/ UserName { get; set; }
    }
}

// Stand-in for the maker's Renlaza.ASMS.Entities.UserInfo: the members the project calls.
namespace Renlaza.ASMS.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class UserInfo
    {
        public int? Active { get; set; }

        public string Address1 { get; set; }

        public string Address2 { get; set; }

        public string Address3 { get; set; }

        public DateTime? BirthDate { get; set; }

        public string BuildingDescription { get; set; }

        public int? BuildingId { get; set; }

        public string ChargeDescription { get; set; }

        public string CityDescription { get; set; }

        public int? CityId { get; set; }

        public string CompanyDescription { get; set; }

        public int? CompanyId { get; set; }

        public string CountryDescription { get; set; }

        public int? CountryId { get; set; }

        public string CultureName { get; set; }

        public int? DepartmentCode { get; set; }

        public int? DepartmentNumber { get; set; }

        public string DocumentNumber { get; set; }

        public string DocumentType { get; set; }

        public int? DocumentTypeId { get; set; }

        public string Email { get; set; }

        public string Ext { get; set; }

        public string Fax { get; set; }

        public string FloorDescription { get; set; }

        public int? FloorId { get; set; }

        public int Id { get; set; }

        public bool IsActive { get; set; }

        public int? JobId { get; set; }

        public string Mobil { get; set; }

        public string Name { get; set; }

        public string Phone1 { get; set; }

        public string Phone2 { get; set; }

        public string Phone3 { get; set; }

        public string Picture { get; set; }

        public string SiteDescription { get; set; }

        public int? SiteId { get; set; }

        public string TimeZone { get; set; }

        public string UserName { get; set; }
    }
}

// Stand-in for the maker's Renlaza.ASMS.Entities.CompanyInfo: the members the project calls.
namespace Renlaza.ASMS.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class CompanyInfo
    {
        public string Address1 { get; set; }

        public string Address2 { get; set; }

        public string Address3 { get; set; }

        public int? CityId { get; set; }

        public string CityName { get; set; }

        public string Contact { get; set; }

        public int? CountryId { get; set; }

        public string CountryName { get; set; }

        public string Description { get; set; }

        public string Email { get; set; }

        public string Ext { get; set; }

        public string FaxNumber { get; set; }

        public int Id { get; set; }

        public bool isActive { get; set; }

        public string Location { get; set; }

        public string Mobil { get; set; }

        public string Name { get; set; }

        public string Nit { get; set; }

        public string Phone1 { get; set; }

        public string Phone2 { get; set; }

        public string Phone3 { get; set; }

        public int? StatusId { get; set; }

        public string WebSiteURL { get; set; }
    }
}

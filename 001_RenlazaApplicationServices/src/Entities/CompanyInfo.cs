/*
 * Carries one company's contact record: three address lines, three phone numbers plus mobile, fax
 * and extension, email, web site, Nit and location. City and country are each given as both an id
 * and a name.
 */
namespace Renlaza.Application.Services.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public partial class CompanyInfo
    {
        /// <summary>
        /// Address1 to Address3 are independent strings, and this class has no logic to join them
        /// into one address.
        /// </summary>
        [DataMember(Name = "address1")]
        public string Address1 { get; set; }

        [DataMember(Name = "address2")]
        public string Address2 { get; set; }

        [DataMember(Name = "address3")]
        public string Address3 { get; set; }

        /// <summary>
        /// CityId and CountryId are plain ints that read 0 when absent, and their names are
        /// separate strings that this class does not keep in sync.
        /// </summary>
        [DataMember(Name = "cityId")]
        public int CityId { get; set; }

        [DataMember(Name = "cityName")]
        public string CityName { get; set; }

        [DataMember(Name = "contact")]
        public string Contact { get; set; }

        [DataMember(Name = "countryId")]
        public int CountryId { get; set; }

        [DataMember(Name = "countryName")]
        public string CountryName { get; set; }

        [DataMember(Name = "description")]
        public string Description { get; set; }

        [DataMember(Name = "email")]
        public string Email { get; set; }

        [DataMember(Name = "ext")]
        public string Ext { get; set; }

        [DataMember(Name = "faxNumber")]
        public string FaxNumber { get; set; }

        [DataMember(Name = "id")]
        public int Id { get; set; }

        [DataMember(Name = "isActive")]
        public bool IsActive { get; set; }

        [DataMember(Name = "location")]
        public string Location { get; set; }

        [DataMember(Name = "mobile")]
        public string Mobile { get; set; }

        [DataMember(Name = "name")]
        public string Name { get; set; }

        [DataMember(Name = "nit")]
        public string Nit { get; set; }

        /// <summary>
        /// Phone numbers are strings, so leading zeros and symbols survive deserialization
        /// unchanged.
        /// </summary>
        [DataMember(Name = "phone1")]
        public string Phone1 { get; set; }

        [DataMember(Name = "phone2")]
        public string Phone2 { get; set; }

        [DataMember(Name = "phone3")]
        public string Phone3 { get; set; }

        [DataMember(Name = "stateId")]
        public int StateId { get; set; }

        /// <summary>
        /// The key "webSiteURL" is used verbatim, including its uppercase URL.
        /// </summary>
        [DataMember(Name = "webSiteURL")]
        public string WebSiteURL { get; set; }
    }
}

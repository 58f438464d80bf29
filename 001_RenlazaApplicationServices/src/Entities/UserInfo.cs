/*
 * Flat data contract for a user's profile: identity, contact data, identity document,
 * organizational placement (company, country, city, site, building, floor, department) and flags.
 * Most references come as an id and a description side by side, and the class does nothing to keep
 * the two consistent. BuildingId, CityId, CompanyId, CountryId, DocumentTypeId, FloorId, JobId and
 * SiteId are plain ints that serialize as 0 when unset, whereas ChiefId, CodeProfile,
 * DepartmentCode, DepartmentNumber, Level and ProviderId are nullable. Because the class is
 * partial, other files may add members to it.
 */
namespace Renlaza.Application.Services.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public partial class UserInfo
    {
        /// <summary>
        /// Active is a nullable int and IsActive is a separate bool. Neither is computed from the
        /// other here, so a caller that updates one has to update the other itself.
        /// </summary>
        [DataMember(Name = "active")]
        public int? Active { get; set; }

        [DataMember(Name = "address1")]
        public string Address1 { get; set; }

        [DataMember(Name = "address2")]
        public string Address2 { get; set; }

        [DataMember(Name = "address3")]
        public string Address3 { get; set; }

        /// <summary>
        /// BirthDate is a nullable long, not a DateTime, and this class does no conversion.
        /// </summary>
        [DataMember(Name = "birthDate")]
        public long? BirthDate { get; set; }

        [DataMember(Name = "buildingDescription")]
        public string BuildingDescription { get; set; }

        [DataMember(Name = "buildingId")]
        public int BuildingId { get; set; }

        /// <summary>
        /// Builtin is a string kept beside the bool IsBuiltin, and the two are independent members.
        /// </summary>
        [DataMember(Name = "builtin")]
        public string Builtin { get; set; }

        [DataMember(Name = "chargeDescription")]
        public string ChargeDescription { get; set; }

        [DataMember(Name = "chiefId")]
        public int? ChiefId { get; set; }

        [DataMember(Name = "chiefName")]
        public string ChiefName { get; set; }

        [DataMember(Name = "cityDescription")]
        public string CityDescription { get; set; }

        [DataMember(Name = "cityId")]
        public int CityId { get; set; }

        [DataMember(Name = "codeProfile")]
        public int? CodeProfile { get; set; }

        [DataMember(Name = "comments")]
        public string Comments { get; set; }

        [DataMember(Name = "companyDescription")]
        public string CompanyDescription { get; set; }

        [DataMember(Name = "companyId")]
        public int CompanyId { get; set; }

        [DataMember(Name = "countryDescription")]
        public string CountryDescription { get; set; }

        [DataMember(Name = "countryId")]
        public int CountryId { get; set; }

        [DataMember(Name = "departmentCode")]
        public int? DepartmentCode { get; set; }

        [DataMember(Name = "departmentDescription")]
        public string DepartmentDescription { get; set; }

        [DataMember(Name = "departmentNumber")]
        public int? DepartmentNumber { get; set; }

        [DataMember(Name = "documentNumber")]
        public string DocumentNumber { get; set; }

        /// <summary>
        /// The document type appears three ways, as DocumentType text, DocumentTypeDescription and
        /// the int DocumentTypeId, and each is set separately.
        /// </summary>
        [DataMember(Name = "documentType")]
        public string DocumentType { get; set; }

        [DataMember(Name = "documentTypeDescription")]
        public string DocumentTypeDescription { get; set; }

        [DataMember(Name = "documentTypeId")]
        public int DocumentTypeId { get; set; }

        [DataMember(Name = "email")]
        public string Email { get; set; }

        [DataMember(Name = "ext")]
        public string Ext { get; set; }

        [DataMember(Name = "fax")]
        public string Fax { get; set; }

        [DataMember(Name = "floorDescription")]
        public string FloorDescription { get; set; }

        [DataMember(Name = "floorId")]
        public int FloorId { get; set; }

        /// <summary>
        /// The key is guidLDAP with its uppercase letters kept, so clients must match that exact
        /// casing.
        /// </summary>
        [DataMember(Name = "guidLDAP")]
        public string GuidLDAP { get; set; }

        [DataMember(Name = "id")]
        public int Id { get; set; }

        [DataMember(Name = "isActive")]
        public bool IsActive { get; set; }

        [DataMember(Name = "isBuiltin")]
        public bool IsBuiltin { get; set; }

        /// <summary>
        /// IsEditable, IsImported and the other bool flags read as false when absent on
        /// deserialization.
        /// </summary>
        [DataMember(Name = "isEditable")]
        public bool IsEditable { get; set; }

        [DataMember(Name = "isImported")]
        public bool IsImported { get; set; }

        [DataMember(Name = "jobId")]
        public int JobId { get; set; }

        [DataMember(Name = "language")]
        public string Language { get; set; }

        [DataMember(Name = "level")]
        public int? Level { get; set; }

        [DataMember(Name = "mobil")]
        public string Mobil { get; set; }

        [DataMember(Name = "name")]
        public string Name { get; set; }

        /// <summary>
        /// This text is separate from DepartmentDescription, and DepartmentNumber and
        /// DepartmentCode are nullable ints kept alongside it without any link enforced here.
        /// </summary>
        [DataMember(Name = "numberDepartmentDescription")]
        public string NumberDepartmentDescription { get; set; }

        [DataMember(Name = "password")]
        public string Password { get; set; }

        [DataMember(Name = "phone1")]
        public string Phone1 { get; set; }

        [DataMember(Name = "phone2")]
        public string Phone2 { get; set; }

        [DataMember(Name = "phone3")]
        public string Phone3 { get; set; }

        [DataMember(Name = "picture")]
        public string Picture { get; set; }

        [DataMember(Name = "providerId")]
        public int? ProviderId { get; set; }

        [DataMember(Name = "siteDescription")]
        public string SiteDescription { get; set; }

        [DataMember(Name = "siteId")]
        public int SiteId { get; set; }

        [DataMember(Name = "userName")]
        public string UserName { get; set; }
    }
}

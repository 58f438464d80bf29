namespace Renlaza.Application.Services.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public partial class UserInfo
    {
        [DataMember(Name = "active")]
        public int? Active { get; set; }

        [DataMember(Name = "address1")]
        public string /*guess*/ Address1 { get; set; }

        [DataMember(Name = "address2")]
        public string /*guess*/ Address2 { get; set; }

        [DataMember(Name = "address3")]
        public string /*guess*/ Address3 { get; set; }

        [DataMember(Name = "birthDate")]
        public long? BirthDate { get; set; }

        [DataMember(Name = "buildingDescription")]
        public string BuildingDescription { get; set; }

        [DataMember(Name = "buildingId")]
        public int /*guess*/ BuildingId { get; set; }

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
        public int /*guess*/ CityId { get; set; }

        [DataMember(Name = "codeProfile")]
        public int? CodeProfile { get; set; }

        [DataMember(Name = "comments")]
        public string Comments { get; set; }

        [DataMember(Name = "companyDescription")]
        public string CompanyDescription { get; set; }

        [DataMember(Name = "companyId")]
        public int /*guess*/ CompanyId { get; set; }

        [DataMember(Name = "countryDescription")]
        public string CountryDescription { get; set; }

        [DataMember(Name = "countryId")]
        public int /*guess*/ CountryId { get; set; }

        [DataMember(Name = "departmentCode")]
        public int? DepartmentCode { get; set; }

        [DataMember(Name = "departmentDescription")]
        public string DepartmentDescription { get; set; }

        [DataMember(Name = "departmentNumber")]
        public int? DepartmentNumber { get; set; }

        [DataMember(Name = "documentNumber")]
        public string /*guess*/ DocumentNumber { get; set; }

        [DataMember(Name = "documentType")]
        public string /*guess*/ DocumentType { get; set; }

        [DataMember(Name = "documentTypeDescription")]
        public string DocumentTypeDescription { get; set; }

        [DataMember(Name = "documentTypeId")]
        public int /*guess*/ DocumentTypeId { get; set; }

        [DataMember(Name = "email")]
        public string /*guess*/ Email { get; set; }

        [DataMember(Name = "ext")]
        public string /*guess*/ Ext { get; set; }

        [DataMember(Name = "fax")]
        public string /*guess*/ Fax { get; set; }

        [DataMember(Name = "floorDescription")]
        public string FloorDescription { get; set; }

        [DataMember(Name = "floorId")]
        public int /*guess*/ FloorId { get; set; }

        [DataMember(Name = "guidLDAP")]
        public string GuidLDAP { get; set; }

        [DataMember(Name = "id")]
        public int /*guess*/ Id { get; set; }

        [DataMember(Name = "isActive")]
        public bool /*guess*/ IsActive { get; set; }

        [DataMember(Name = "isBuiltin")]
        public bool IsBuiltin { get; set; }

        [DataMember(Name = "isEditable")]
        public bool IsEditable { get; set; }

        [DataMember(Name = "isImported")]
        public bool IsImported { get; set; }

        [DataMember(Name = "jobId")]
        public int /*guess*/ JobId { get; set; }

        [DataMember(Name = "language")]
        public string Language { get; set; }

        [DataMember(Name = "level")]
        public int? Level { get; set; }

        [DataMember(Name = "mobil")]
        public string /*guess*/ Mobil { get; set; }

        [DataMember(Name = "name")]
        public string /*guess*/ Name { get; set; }

        [DataMember(Name = "numberDepartmentDescription")]
        public string NumberDepartmentDescription { get; set; }

        [DataMember(Name = "password")]
        public string /*guess*/ Password { get; set; }

        [DataMember(Name = "phone1")]
        public string /*guess*/ Phone1 { get; set; }

        [DataMember(Name = "phone2")]
        public string /*guess*/ Phone2 { get; set; }

        [DataMember(Name = "phone3")]
        public string /*guess*/ Phone3 { get; set; }

        [DataMember(Name = "picture")]
        public string Picture { get; set; }

        [DataMember(Name = "providerId")]
        public int? ProviderId { get; set; }

        [DataMember(Name = "siteDescription")]
        public string SiteDescription { get; set; }

        [DataMember(Name = "siteId")]
        public int /*guess*/ SiteId { get; set; }

        [DataMember(Name = "userName")]
        public string /*guess*/ UserName { get; set; }

        public void NotNull(string p0)
        {
            throw new NotImplementedException();
        }
    }
}

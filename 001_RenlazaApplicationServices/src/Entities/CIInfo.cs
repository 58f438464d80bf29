namespace Renlaza.Application.Services.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public partial class CIInfo
    {
        [DataMember(Name = "acceptDate")]
        public long? AcceptDate { get; set; }

        [DataMember(Name = "assetTag")]
        public string /*guess*/ AssetTag { get; set; }

        [DataMember(Name = "authorId")]
        public int /*guess*/ AuthorId { get; set; }

        [DataMember(Name = "barCode")]
        public string /*guess*/ BarCode { get; set; }

        [DataMember(Name = "brandId")]
        public int /*guess*/ BrandId { get; set; }

        [DataMember(Name = "brandName")]
        public string /*guess*/ BrandName { get; set; }

        [DataMember(Name = "categoryId")]
        public int? CategoryId { get; set; }

        [DataMember(Name = "categoryName")]
        public string /*guess*/ CategoryName { get; set; }

        [DataMember(Name = "checkinDate")]
        public long? CheckinDate { get; set; }

        [DataMember(Name = "checkOutDate")]
        public long? CheckOutDate { get; set; }

        [DataMember(Name = "costCenterId")]
        public int /*guess*/ CostCenterId { get; set; }

        [DataMember(Name = "costCenterName")]
        public string /*guess*/ CostCenterName { get; set; }

        [DataMember(Name = "createdDate")]
        public long? CreatedDate { get; set; }

        [DataMember(Name = "depreciationMethod")]
        public string /*guess*/ DepreciationMethod { get; set; }

        [DataMember(Name = "description")]
        public string /*guess*/ Description { get; set; }

        [DataMember(Name = "id")]
        public int /*guess*/ Id { get; set; }

        [DataMember(Name = "imageFileName")]
        public string /*guess*/ ImageFileName { get; set; }

        [DataMember(Name = "impactId")]
        public int /*guess*/ ImpactId { get; set; }

        [DataMember(Name = "impactName")]
        public string ImpactName { get; set; }

        [DataMember(Name = "installationDate")]
        public long? InstallationDate { get; set; }

        [DataMember(Name = "interfaceId")]
        public string InterfaceId { get; set; }

        [DataMember(Name = "licenseNumber")]
        public string /*guess*/ LicenseNumber { get; set; }

        [DataMember(Name = "manufacturerId")]
        public int /*guess*/ ManufacturerId { get; set; }

        [DataMember(Name = "manufacturerName")]
        public string /*guess*/ ManufacturerName { get; set; }

        [DataMember(Name = "modelId")]
        public int /*guess*/ ModelId { get; set; }

        [DataMember(Name = "modelName")]
        public string /*guess*/ ModelName { get; set; }

        [DataMember(Name = "modifiedDate")]
        public long? ModifiedDate { get; set; }

        [DataMember(Name = "modifierId")]
        public int /*guess*/ ModifierId { get; set; }

        [DataMember(Name = "name")]
        public string /*guess*/ Name { get; set; }

        [DataMember(Name = "price")]
        public string /*guess*/ Price { get; set; }

        [DataMember(Name = "providerId")]
        public int /*guess*/ ProviderId { get; set; }

        [DataMember(Name = "providerName")]
        public string /*guess*/ ProviderName { get; set; }

        [DataMember(Name = "reasonId")]
        public int /*guess*/ ReasonId { get; set; }

        [DataMember(Name = "reasonName")]
        public string /*guess*/ ReasonName { get; set; }

        [DataMember(Name = "reponsibleDate")]
        public long? ReponsibleDate { get; set; }

        [DataMember(Name = "residualValue")]
        public string /*guess*/ ResidualValue { get; set; }

        [DataMember(Name = "responsibleId")]
        public int? ResponsibleId { get; set; }

        [DataMember(Name = "responsibleName")]
        public string /*guess*/ ResponsibleName { get; set; }

        [DataMember(Name = "rFID")]
        public string /*guess*/ RFID { get; set; }

        [DataMember(Name = "risk")]
        public string Risk { get; set; }

        [DataMember(Name = "riskId")]
        public int RiskId { get; set; }

        [DataMember(Name = "serial")]
        public string /*guess*/ Serial { get; set; }

        [DataMember(Name = "size")]
        public string Size { get; set; }

        [DataMember(Name = "stateId")]
        public int? StateId { get; set; }

        [DataMember(Name = "stateName")]
        public string /*guess*/ StateName { get; set; }

        [DataMember(Name = "stringStateColor")]
        public string /*guess*/ StringStateColor { get; set; }

        [DataMember(Name = "type")]
        public Renlaza.ASMS.Entities.RenlazaType Type { get; set; }

        [DataMember(Name = "unit")]
        public string /*guess*/ Unit { get; set; }

        [DataMember(Name = "unitName")]
        public string /*guess*/ UnitName { get; set; }

        [DataMember(Name = "unitSize")]
        public string /*guess*/ UnitSize { get; set; }

        [DataMember(Name = "usefulLife")]
        public string /*guess*/ UsefulLife { get; set; }

        [DataMember(Name = "version")]
        public int? Version { get; set; }
    }
}

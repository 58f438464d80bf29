// Stand-in for the maker's Renlaza.CMDB.Entities.CIInfo: the members the project calls.
namespace Renlaza.CMDB.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class CIInfo
    {
        public DateTime? AcceptDate { get; set; }

        public List<Renlaza.ASMS.Entities.FieldDataInfo> Additionals { get; set; } = new List<Renlaza.ASMS.Entities.FieldDataInfo>();

        public string AssetTag { get; set; }

        public int /*guess*/ AuthorId { get; set; }

        public string /*guess*/ AuthorName { get; set; }

        public string /*guess*/ BarCode { get; set; }

        public int BrandId { get; set; }

        public string BrandName { get; set; }

        public int? CategoryId { get; set; }

        public string CategoryImage { get; set; }

        public string CategoryName { get; set; }

        public DateTime? CheckinDate { get; set; }

        public DateTime? CheckOutDate { get; set; }

        public int /*guess*/ CostCenterId { get; set; }

        public string /*guess*/ CostCenterName { get; set; }

        public DateTime? CreatedDate { get; set; }

        public string /*guess*/ DepreciationMethod { get; set; }

        public string Description { get; set; }

        public int Id { get; set; }

        public string ImageFileName { get; set; }

        public int /*guess*/ ImpactId { get; set; }

        public string ImpactName { get; set; }

        public DateTime? InstallationDate { get; set; }

        public int? IntegrationId { get; set; }

        public string InterfaceId { get; set; }

        public bool? isClosed { get; set; }

        public bool isImported { get; set; }

        public string /*guess*/ LicenseNumber { get; set; }

        public int /*guess*/ ManufacturerId { get; set; }

        public string /*guess*/ ManufacturerName { get; set; }

        public int ModelId { get; set; }

        public string ModelName { get; set; }

        public DateTime? ModifiedDate { get; set; }

        public int /*guess*/ ModifierId { get; set; }

        public string Name { get; set; }

        public string /*guess*/ Price { get; set; }

        public int /*guess*/ ProviderId { get; set; }

        public string /*guess*/ ProviderName { get; set; }

        public int /*guess*/ ReasonId { get; set; }

        public string ReasonName { get; set; }

        public DateTime? ReponsibleDate { get; set; }

        public string /*guess*/ ResidualValue { get; set; }

        public int? ResponsibleId { get; set; }

        public string ResponsibleName { get; set; }

        public string /*guess*/ RFID { get; set; }

        public Renlaza.ASMS.Entities.RiskLevel? RiskLevel { get; set; }

        public string Serial { get; set; }

        public int? StateId { get; set; }

        public string StateName { get; set; }

        public string StringStatusColor { get; set; }

        public Renlaza.ASMS.Entities.RenlazaType Type { get; set; }

        public string UnitId { get; set; }

        public string /*guess*/ UnitName { get; set; }

        public string UnitSize { get; set; }

        public string /*guess*/ UsefulLife { get; set; }

        public int? Version { get; set; }
    }
}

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

        public int AuthorId { get; set; }

        public string AuthorName { get; set; }

        public string BarCode { get; set; }

        public int BrandId { get; set; }

        public string BrandName { get; set; }

        public int? CategoryId { get; set; }

        public string CategoryImage { get; set; }

        public string CategoryName { get; set; }

        public DateTime? CheckinDate { get; set; }

        public DateTime? CheckOutDate { get; set; }

        public int CostCenterId { get; set; }

        public string CostCenterName { get; set; }

        public DateTime? CreatedDate { get; set; }

        public string DepreciationMethod { get; set; }

        public string Description { get; set; }

        public int Id { get; set; }

        public string ImageFileName { get; set; }

        public int ImpactId { get; set; }

        public string ImpactName { get; set; }

        public DateTime? InstallationDate { get; set; }

        public int? IntegrationId { get; set; }

        public string InterfaceId { get; set; }

        public bool? isClosed { get; set; }

        public bool isImported { get; set; }

        public string LicenseNumber { get; set; }

        public int ManufacturerId { get; set; }

        public string ManufacturerName { get; set; }

        public int ModelId { get; set; }

        public string ModelName { get; set; }

        public DateTime? ModifiedDate { get; set; }

        public int ModifierId { get; set; }

        public string Name { get; set; }

        public string Price { get; set; }

        public int ProviderId { get; set; }

        public string ProviderName { get; set; }

        public int ReasonId { get; set; }

        public string ReasonName { get; set; }

        public DateTime? ReponsibleDate { get; set; }

        public string ResidualValue { get; set; }

        public int? ResponsibleId { get; set; }

        public string ResponsibleName { get; set; }

        public string RFID { get; set; }

        public Renlaza.ASMS.Entities.RiskLevel? RiskLevel { get; set; }

        public string Serial { get; set; }

        public int? StateId { get; set; }

        public string StateName { get; set; }

        public string StringStatusColor { get; set; }

        public Renlaza.ASMS.Entities.RenlazaType Type { get; set; }

        public string UnitId { get; set; }

        public string UnitName { get; set; }

        public string UnitSize { get; set; }

        public string UsefulLife { get; set; }

        public int? Version { get; set; }
    }
}

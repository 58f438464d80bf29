/*
 * Carries one configuration item as a data contract, covering identification codes, brand, model,
 * manufacturer and provider references, cost and depreciation text, responsibility and lifecycle
 * dates. Each reference id sits next to a display name as an independent member, so setting one
 * does not update the other. Dates are nullable longs that stay null when absent, while ids typed
 * as plain int become 0. CiInfoAdd repeats most of these keys but leaves out author, modifier,
 * creation and modification dates, risk, and unit name and size.
 */
namespace Renlaza.Application.Services.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public partial class CIInfo
    {
        /// <summary>
        /// AcceptDate, CheckinDate, CheckOutDate, CreatedDate, InstallationDate, ModifiedDate and
        /// ReponsibleDate are nullable longs, and this class neither converts them nor checks their
        /// order.
        /// </summary>
        [DataMember(Name = "acceptDate")]
        public long? AcceptDate { get; set; }

        /// <summary>
        /// AssetTag, BarCode, RFID and Serial are plain text codes with no format check in this
        /// class.
        /// </summary>
        [DataMember(Name = "assetTag")]
        public string AssetTag { get; set; }

        /// <summary>
        /// AuthorId and ModifierId are plain ints, so they read 0 when their keys are absent.
        /// </summary>
        [DataMember(Name = "authorId")]
        public int AuthorId { get; set; }

        [DataMember(Name = "barCode")]
        public string BarCode { get; set; }

        [DataMember(Name = "brandId")]
        public int BrandId { get; set; }

        [DataMember(Name = "brandName")]
        public string BrandName { get; set; }

        [DataMember(Name = "categoryId")]
        public int? CategoryId { get; set; }

        [DataMember(Name = "categoryName")]
        public string CategoryName { get; set; }

        [DataMember(Name = "checkinDate")]
        public long? CheckinDate { get; set; }

        [DataMember(Name = "checkOutDate")]
        public long? CheckOutDate { get; set; }

        [DataMember(Name = "costCenterId")]
        public int CostCenterId { get; set; }

        [DataMember(Name = "costCenterName")]
        public string CostCenterName { get; set; }

        [DataMember(Name = "createdDate")]
        public long? CreatedDate { get; set; }

        /// <summary>
        /// DepreciationMethod, Price, ResidualValue and UsefulLife are strings, so this class
        /// applies no numeric parsing or range check to them.
        /// </summary>
        [DataMember(Name = "depreciationMethod")]
        public string DepreciationMethod { get; set; }

        [DataMember(Name = "description")]
        public string Description { get; set; }

        [DataMember(Name = "id")]
        public int Id { get; set; }

        [DataMember(Name = "imageFileName")]
        public string ImageFileName { get; set; }

        [DataMember(Name = "impactId")]
        public int ImpactId { get; set; }

        [DataMember(Name = "impactName")]
        public string ImpactName { get; set; }

        [DataMember(Name = "installationDate")]
        public long? InstallationDate { get; set; }

        [DataMember(Name = "interfaceId")]
        public string InterfaceId { get; set; }

        [DataMember(Name = "licenseNumber")]
        public string LicenseNumber { get; set; }

        [DataMember(Name = "manufacturerId")]
        public int ManufacturerId { get; set; }

        [DataMember(Name = "manufacturerName")]
        public string ManufacturerName { get; set; }

        [DataMember(Name = "modelId")]
        public int ModelId { get; set; }

        [DataMember(Name = "modelName")]
        public string ModelName { get; set; }

        [DataMember(Name = "modifiedDate")]
        public long? ModifiedDate { get; set; }

        [DataMember(Name = "modifierId")]
        public int ModifierId { get; set; }

        [DataMember(Name = "name")]
        public string Name { get; set; }

        [DataMember(Name = "price")]
        public string Price { get; set; }

        [DataMember(Name = "providerId")]
        public int ProviderId { get; set; }

        [DataMember(Name = "providerName")]
        public string ProviderName { get; set; }

        [DataMember(Name = "reasonId")]
        public int ReasonId { get; set; }

        [DataMember(Name = "reasonName")]
        public string ReasonName { get; set; }

        /// <summary>
        /// The key "reponsibleDate" is used exactly as written, so any peer must send and read that
        /// spelling.
        /// </summary>
        [DataMember(Name = "reponsibleDate")]
        public long? ReponsibleDate { get; set; }

        [DataMember(Name = "residualValue")]
        public string ResidualValue { get; set; }

        [DataMember(Name = "responsibleId")]
        public int? ResponsibleId { get; set; }

        [DataMember(Name = "responsibleName")]
        public string ResponsibleName { get; set; }

        /// <summary>
        /// The key "rFID" keeps its lowercase r because the DataMember name is used verbatim.
        /// </summary>
        [DataMember(Name = "rFID")]
        public string RFID { get; set; }

        /// <summary>
        /// Risk text and RiskId are separate members, and no link between them is kept here.
        /// </summary>
        [DataMember(Name = "risk")]
        public string Risk { get; set; }

        [DataMember(Name = "riskId")]
        public int RiskId { get; set; }

        [DataMember(Name = "serial")]
        public string Serial { get; set; }

        [DataMember(Name = "size")]
        public string Size { get; set; }

        [DataMember(Name = "stateId")]
        public int? StateId { get; set; }

        [DataMember(Name = "stateName")]
        public string StateName { get; set; }

        [DataMember(Name = "stringStateColor")]
        public string StringStateColor { get; set; }

        /// <summary>
        /// Type is a non-nullable RenlazaType from Renlaza.ASMS.Entities, so a missing key yields
        /// default(RenlazaType).
        /// </summary>
        [DataMember(Name = "type")]
        public Renlaza.ASMS.Entities.RenlazaType Type { get; set; }

        [DataMember(Name = "unit")]
        public string Unit { get; set; }

        [DataMember(Name = "unitName")]
        public string UnitName { get; set; }

        [DataMember(Name = "unitSize")]
        public string UnitSize { get; set; }

        [DataMember(Name = "usefulLife")]
        public string UsefulLife { get; set; }

        /// <summary>
        /// Version is nullable, so an absent version stays null rather than 0.
        /// </summary>
        [DataMember(Name = "version")]
        public int? Version { get; set; }
    }
}

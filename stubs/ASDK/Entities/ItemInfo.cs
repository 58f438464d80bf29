// Stand-in for the maker's Renlaza.ASDK.Entities.ItemInfo: the members the project calls.
namespace Renlaza.ASDK.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class ItemInfo
    {
        public bool? AddBool1 { get; set; }

        public bool? AddBool2 { get; set; }

        public bool? AddBool3 { get; set; }

        public DateTime? AddDate1 { get; set; }

        public DateTime? AddDate2 { get; set; }

        public DateTime? AddDate3 { get; set; }

        public DateTime? AddDate4 { get; set; }

        public DateTime? AddDate5 { get; set; }

        public DateTime? AddDate6 { get; set; }

        public DateTime? AddDate7 { get; set; }

        public DateTime? AddDate8 { get; set; }

        public int? AddInt1 { get; set; }

        public int? AddInt2 { get; set; }

        public int? AddInt3 { get; set; }

        public int? AddInt4 { get; set; }

        public int? AddInt6 { get; set; }

        public int? AddInt8 { get; set; }

        public List<Renlaza.ASMS.Entities.FieldDataInfo> Additionals { get; set; } = new List<Renlaza.ASMS.Entities.FieldDataInfo>();

        public string AddStr1 { get; set; }

        public string AddStr2 { get; set; }

        public string AddStr3 { get; set; }

        public string AddStr4 { get; set; }

        public string AddStr5 { get; set; }

        public int AuthorId { get; set; }

        public string AuthorName { get; set; }

        public string BackgroundColorRgb { get; set; }

        public int CalendarOlaId { get; set; }

        public int CalendarSlaId { get; set; }

        public int CalendarUcId { get; set; }

        public string CategoryHierarchy { get; set; }

        public int? CategoryId { get; set; }

        public string CategoryName { get; set; }

        public string Cause { get; set; }

        public string CauseNoHtml { get; set; }

        public string CiAssetTag { get; set; }

        public int? CiId { get; set; }

        public string CiName { get; set; }

        public string CiSerial { get; set; }

        public DateTime? ClosedDate { get; set; }

        public string Commentary { get; set; }

        public string CommentaryNoHtml { get; set; }

        public int? CompanyId { get; set; }

        public string CompanyName { get; set; }

        public string Cost { get; set; }

        public DateTime? CreatedDate { get; set; }

        public double? CurrentProgress { get; set; }

        public double? CurrentTime { get; set; }

        public int? CustomerId { get; set; }

        public string CustomerName { get; set; }

        public string Description { get; set; }

        public string DescriptionNoHtml { get; set; }

        public string Effort { get; set; }

        public DateTime? EstimatedDate { get; set; }

        public double? EstimatedTime { get; set; }

        public int? FinalStatus { get; set; }

        public string ForegroundColorRgb { get; set; }

        public int? GroupId { get; set; }

        public string GroupName { get; set; }

        public int Id { get; set; }

        public string IdbyProject { get; set; }

        public int? ImpactId { get; set; }

        public string ImpactName { get; set; }

        public string InterfaceId { get; set; }

        public bool isClosed { get; set; }

        public int? ModelId { get; set; }

        public string ModelName { get; set; }

        public DateTime? ModifiedDate { get; set; }

        public int ModifierId { get; set; }

        public string ModifierName { get; set; }

        public int OlaId { get; set; }

        public string OlaName { get; set; }

        public DateTime? OpenedDate { get; set; }

        public int PreviousStateId { get; set; }

        public string Price { get; set; }

        public int? PriorityId { get; set; }

        public string PriorityName { get; set; }

        public int? ProjectId { get; set; }

        public string ProjectName { get; set; }

        public int? ProviderId { get; set; }

        public string ProviderName { get; set; }

        public DateTime? RealDate { get; set; }

        public int? ReasonId { get; set; }

        public string ReasonName { get; set; }

        public int ReceptorId { get; set; }

        public string ReceptorName { get; set; }

        public int? RegistryTypeId { get; set; }

        public string RegistryTypeName { get; set; }

        public int? ResponsibleId { get; set; }

        public string ResponsibleName { get; set; }

        public int? Rev { get; set; }

        public int? ServiceId { get; set; }

        public string ServiceName { get; set; }

        public int? SlaId { get; set; }

        public string SlaName { get; set; }

        public int? StateId { get; set; }

        public string StateName { get; set; }

        public string Subject { get; set; }

        public string SurveyToken { get; set; }

        public Renlaza.ASMS.Entities.RenlazaType Type { get; set; }

        public string TypeName { get; set; }

        public int? UcId { get; set; }

        public string UcName { get; set; }

        public int? UnitId { get; set; }

        public string UnitName { get; set; }

        public int? UrgencyId { get; set; }

        public string UrgencyName { get; set; }
    }
}

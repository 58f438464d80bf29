namespace Renlaza.Application.Services.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public partial class ItemData
    {
        [DataMember(Name = "authorId")]
        public int /*guess*/ AuthorId { get; set; }

        [DataMember(Name = "authorName")]
        public string /*guess*/ AuthorName { get; set; }

        [DataMember(Name = "backgroundColorRgb")]
        public string /*guess*/ BackgroundColorRgb { get; set; }

        [DataMember(Name = "categoryHierarchy")]
        public string /*guess*/ CategoryHierarchy { get; set; }

        [DataMember(Name = "categoryId")]
        public int? CategoryId { get; set; }

        [DataMember(Name = "categoryName")]
        public string /*guess*/ CategoryName { get; set; }

        [DataMember(Name = "ciAssetTag")]
        public string /*guess*/ CiAssetTag { get; set; }

        [DataMember(Name = "ciId")]
        public int? CiId { get; set; }

        [DataMember(Name = "ciName")]
        public string /*guess*/ CiName { get; set; }

        [DataMember(Name = "ciSerial")]
        public string /*guess*/ CiSerial { get; set; }

        [DataMember(Name = "closedDate")]
        public long? ClosedDate { get; set; }

        [DataMember(Name = "closenessToExpiration")]
        public Renlaza.Application.Services.Utils.Generic.Expired ClosenessToExpiration { get; set; }

        [DataMember(Name = "companyId")]
        public int? CompanyId { get; set; }

        [DataMember(Name = "companyName")]
        public string /*guess*/ CompanyName { get; set; }

        [DataMember(Name = "customerId")]
        public int? CustomerId { get; set; }

        [DataMember(Name = "customerName")]
        public string /*guess*/ CustomerName { get; set; }

        [DataMember(Name = "duration")]
        public int? Duration { get; set; }

        [DataMember(Name = "estimatedTime")]
        public double? EstimatedTime { get; set; }

        [DataMember(Name = "expectedDate")]
        public long? ExpectedDate { get; set; }

        [DataMember(Name = "finalDate")]
        public long? FinalDate { get; set; }

        [DataMember(Name = "finalStateId")]
        public int? FinalStateId { get; set; }

        [DataMember(Name = "foregroundColorRgb")]
        public string /*guess*/ ForegroundColorRgb { get; set; }

        [DataMember(Name = "groupId")]
        public int? GroupId { get; set; }

        [DataMember(Name = "groupName")]
        public string /*guess*/ GroupName { get; set; }

        [DataMember(Name = "id")]
        public int /*guess*/ Id { get; set; }

        [DataMember(Name = "idByProject")]
        public string IdByProject { get; set; }

        [DataMember(Name = "impactId")]
        public int? ImpactId { get; set; }

        [DataMember(Name = "impactName")]
        public string ImpactName { get; set; }

        [DataMember(Name = "initialDate")]
        public long? InitialDate { get; set; }

        [DataMember(Name = "isClosed")]
        public bool /*guess*/ IsClosed { get; set; }

        [DataMember(Name = "isVotingProcess")]
        public bool IsVotingProcess { get; set; }

        [DataMember(Name = "itemType")]
        public Renlaza.ASMS.Entities.RenlazaType ItemType { get; set; }

        [DataMember(Name = "itemTypeName")]
        public string ItemTypeName { get; set; }

        [DataMember(Name = "itemVersion")]
        public int? ItemVersion { get; set; }

        [DataMember(Name = "modelId")]
        public int? ModelId { get; set; }

        [DataMember(Name = "modelName")]
        public string /*guess*/ ModelName { get; set; }

        [DataMember(Name = "olaId")]
        public int /*guess*/ OlaId { get; set; }

        [DataMember(Name = "olaName")]
        public string /*guess*/ OlaName { get; set; }

        [DataMember(Name = "openedDate")]
        public long? OpenedDate { get; set; }

        [DataMember(Name = "parentId")]
        public int? ParentId { get; set; }

        [DataMember(Name = "parentIdByProject")]
        public string /*guess*/ ParentIdByProject { get; set; }

        [DataMember(Name = "parentItemType")]
        public string ParentItemType { get; set; }

        [DataMember(Name = "parentItemTypeId")]
        public int? ParentItemTypeId { get; set; }

        [DataMember(Name = "priorityId")]
        public int? PriorityId { get; set; }

        [DataMember(Name = "priorityName")]
        public string PriorityName { get; set; }

        [DataMember(Name = "progress")]
        public double? Progress { get; set; }

        [DataMember(Name = "projectId")]
        public int? ProjectId { get; set; }

        [DataMember(Name = "projectName")]
        public string /*guess*/ ProjectName { get; set; }

        [DataMember(Name = "providerId")]
        public int? ProviderId { get; set; }

        [DataMember(Name = "providerName")]
        public string /*guess*/ ProviderName { get; set; }

        [DataMember(Name = "realDate")]
        public long? RealDate { get; set; }

        [DataMember(Name = "reasonId")]
        public int? ReasonId { get; set; }

        [DataMember(Name = "reasonName")]
        public string /*guess*/ ReasonName { get; set; }

        [DataMember(Name = "receptorId")]
        public int /*guess*/ ReceptorId { get; set; }

        [DataMember(Name = "receptorName")]
        public string /*guess*/ ReceptorName { get; set; }

        [DataMember(Name = "registryTypeId")]
        public int? RegistryTypeId { get; set; }

        [DataMember(Name = "registryTypeName")]
        public string /*guess*/ RegistryTypeName { get; set; }

        [DataMember(Name = "responsibleId")]
        public int? ResponsibleId { get; set; }

        [DataMember(Name = "responsibleName")]
        public string /*guess*/ ResponsibleName { get; set; }

        [DataMember(Name = "serviceId")]
        public int? ServiceId { get; set; }

        [DataMember(Name = "serviceName")]
        public string /*guess*/ ServiceName { get; set; }

        [DataMember(Name = "slaId")]
        public int? SlaId { get; set; }

        [DataMember(Name = "slaName")]
        public string /*guess*/ SlaName { get; set; }

        [DataMember(Name = "stateId")]
        public int? StateId { get; set; }

        [DataMember(Name = "stateName")]
        public string /*guess*/ StateName { get; set; }

        [DataMember(Name = "subject")]
        public string /*guess*/ Subject { get; set; }

        [DataMember(Name = "templateId")]
        public int? TemplateId { get; set; }

        [DataMember(Name = "time")]
        public double Time { get; set; }

        [DataMember(Name = "ucId")]
        public int? UcId { get; set; }

        [DataMember(Name = "ucName")]
        public string /*guess*/ UcName { get; set; }

        [DataMember(Name = "unitName")]
        public string /*guess*/ UnitName { get; set; }

        [DataMember(Name = "urgencyId")]
        public double? UrgencyId { get; set; }

        [DataMember(Name = "urgencyName")]
        public string UrgencyName { get; set; }
    }
}

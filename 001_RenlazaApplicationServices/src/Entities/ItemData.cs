/*
 * Carries one work item row with its subject, dates, state, priority and many related records.
 * Each reference appears as an id beside its display name, and the pairs are independent members,
 * so nothing here keeps a name in step with its id. Most ids and all dates are nullable and stay
 * null when absent. AuthorId, Id, OlaId and ReceptorId are plain ints and fall back to 0.
 */
namespace Renlaza.Application.Services.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public partial class ItemData
    {
        [DataMember(Name = "authorId")]
        public int AuthorId { get; set; }

        [DataMember(Name = "authorName")]
        public string AuthorName { get; set; }

        /// <summary>
        /// BackgroundColorRgb and ForegroundColorRgb are strings, and this class does not parse or
        /// check their format.
        /// </summary>
        [DataMember(Name = "backgroundColorRgb")]
        public string BackgroundColorRgb { get; set; }

        /// <summary>
        /// CategoryHierarchy is text held beside CategoryId and CategoryName, with nothing here
        /// linking them.
        /// </summary>
        [DataMember(Name = "categoryHierarchy")]
        public string CategoryHierarchy { get; set; }

        [DataMember(Name = "categoryId")]
        public int? CategoryId { get; set; }

        [DataMember(Name = "categoryName")]
        public string CategoryName { get; set; }

        [DataMember(Name = "ciAssetTag")]
        public string CiAssetTag { get; set; }

        [DataMember(Name = "ciId")]
        public int? CiId { get; set; }

        [DataMember(Name = "ciName")]
        public string CiName { get; set; }

        [DataMember(Name = "ciSerial")]
        public string CiSerial { get; set; }

        [DataMember(Name = "closedDate")]
        public long? ClosedDate { get; set; }

        /// <summary>
        /// ClosenessToExpiration uses the Expired type from
        /// Renlaza.Application.Services.Utils.Generic. It is not nullable, so when the key is
        /// absent it holds that type's default.
        /// </summary>
        [DataMember(Name = "closenessToExpiration")]
        public Renlaza.Application.Services.Utils.Generic.Expired ClosenessToExpiration { get; set; }

        [DataMember(Name = "companyId")]
        public int? CompanyId { get; set; }

        [DataMember(Name = "companyName")]
        public string CompanyName { get; set; }

        [DataMember(Name = "customerId")]
        public int? CustomerId { get; set; }

        [DataMember(Name = "customerName")]
        public string CustomerName { get; set; }

        /// <summary>
        /// Duration is int? while EstimatedTime is double?, so these two time values differ in
        /// type.
        /// </summary>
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
        public string ForegroundColorRgb { get; set; }

        [DataMember(Name = "groupId")]
        public int? GroupId { get; set; }

        [DataMember(Name = "groupName")]
        public string GroupName { get; set; }

        [DataMember(Name = "id")]
        public int Id { get; set; }

        /// <summary>
        /// IdByProject is text stored alongside the numeric Id, and the two are set and read
        /// separately.
        /// </summary>
        [DataMember(Name = "idByProject")]
        public string IdByProject { get; set; }

        [DataMember(Name = "impactId")]
        public int? ImpactId { get; set; }

        [DataMember(Name = "impactName")]
        public string ImpactName { get; set; }

        /// <summary>
        /// InitialDate, ExpectedDate, RealDate, FinalDate, OpenedDate and ClosedDate are nullable
        /// longs, and this class does not check their order.
        /// </summary>
        [DataMember(Name = "initialDate")]
        public long? InitialDate { get; set; }

        /// <summary>
        /// IsClosed is a separate bool from ClosedDate and FinalStateId, and the class does not
        /// derive it from either; like IsVotingProcess, it reads false when absent.
        /// </summary>
        [DataMember(Name = "isClosed")]
        public bool IsClosed { get; set; }

        [DataMember(Name = "isVotingProcess")]
        public bool IsVotingProcess { get; set; }

        /// <summary>
        /// ItemType is a non-nullable RenlazaType enum, with ItemTypeName as separate text.
        /// </summary>
        [DataMember(Name = "itemType")]
        public Renlaza.ASMS.Entities.RenlazaType ItemType { get; set; }

        [DataMember(Name = "itemTypeName")]
        public string ItemTypeName { get; set; }

        [DataMember(Name = "itemVersion")]
        public int? ItemVersion { get; set; }

        [DataMember(Name = "modelId")]
        public int? ModelId { get; set; }

        [DataMember(Name = "modelName")]
        public string ModelName { get; set; }

        /// <summary>
        /// OlaId is a plain int, so an absent key reads 0, while SlaId and UcId are nullable and
        /// stay null.
        /// </summary>
        [DataMember(Name = "olaId")]
        public int OlaId { get; set; }

        [DataMember(Name = "olaName")]
        public string OlaName { get; set; }

        [DataMember(Name = "openedDate")]
        public long? OpenedDate { get; set; }

        [DataMember(Name = "parentId")]
        public int? ParentId { get; set; }

        /// <summary>
        /// The parent is described by ParentId, ParentIdByProject, ParentItemType text and
        /// ParentItemTypeId, and every one of them can be absent.
        /// </summary>
        [DataMember(Name = "parentIdByProject")]
        public string ParentIdByProject { get; set; }

        [DataMember(Name = "parentItemType")]
        public string ParentItemType { get; set; }

        [DataMember(Name = "parentItemTypeId")]
        public int? ParentItemTypeId { get; set; }

        [DataMember(Name = "priorityId")]
        public int? PriorityId { get; set; }

        [DataMember(Name = "priorityName")]
        public string PriorityName { get; set; }

        /// <summary>
        /// Progress is a nullable double, and no range is enforced here.
        /// </summary>
        [DataMember(Name = "progress")]
        public double? Progress { get; set; }

        [DataMember(Name = "projectId")]
        public int? ProjectId { get; set; }

        [DataMember(Name = "projectName")]
        public string ProjectName { get; set; }

        [DataMember(Name = "providerId")]
        public int? ProviderId { get; set; }

        [DataMember(Name = "providerName")]
        public string ProviderName { get; set; }

        [DataMember(Name = "realDate")]
        public long? RealDate { get; set; }

        [DataMember(Name = "reasonId")]
        public int? ReasonId { get; set; }

        [DataMember(Name = "reasonName")]
        public string ReasonName { get; set; }

        /// <summary>
        /// ReceptorId is a plain int and reads 0 when absent, unlike the nullable ResponsibleId.
        /// </summary>
        [DataMember(Name = "receptorId")]
        public int ReceptorId { get; set; }

        [DataMember(Name = "receptorName")]
        public string ReceptorName { get; set; }

        [DataMember(Name = "registryTypeId")]
        public int? RegistryTypeId { get; set; }

        [DataMember(Name = "registryTypeName")]
        public string RegistryTypeName { get; set; }

        [DataMember(Name = "responsibleId")]
        public int? ResponsibleId { get; set; }

        [DataMember(Name = "responsibleName")]
        public string ResponsibleName { get; set; }

        [DataMember(Name = "serviceId")]
        public int? ServiceId { get; set; }

        [DataMember(Name = "serviceName")]
        public string ServiceName { get; set; }

        [DataMember(Name = "slaId")]
        public int? SlaId { get; set; }

        [DataMember(Name = "slaName")]
        public string SlaName { get; set; }

        [DataMember(Name = "stateId")]
        public int? StateId { get; set; }

        [DataMember(Name = "stateName")]
        public string StateName { get; set; }

        [DataMember(Name = "subject")]
        public string Subject { get; set; }

        [DataMember(Name = "templateId")]
        public int? TemplateId { get; set; }

        /// <summary>
        /// Time is a non-nullable double, so it reads 0 when absent, unlike EstimatedTime.
        /// </summary>
        [DataMember(Name = "time")]
        public double Time { get; set; }

        [DataMember(Name = "ucId")]
        public int? UcId { get; set; }

        [DataMember(Name = "ucName")]
        public string UcName { get; set; }

        [DataMember(Name = "unitName")]
        public string UnitName { get; set; }

        /// <summary>
        /// UrgencyId is a double?, unlike every other id here, so code reading it gets a double,
        /// not an int.
        /// </summary>
        [DataMember(Name = "urgencyId")]
        public double? UrgencyId { get; set; }

        [DataMember(Name = "urgencyName")]
        public string UrgencyName { get; set; }
    }
}

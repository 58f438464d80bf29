/*
 * Carries one item's fields across the service boundary as a data contract. Each property is read
 * and written under the key given in its [DataMember] Name. The class holds no logic, so any rule
 * a field keeps comes from its type alone. Nullable members come back null when their key is
 * missing or null, while non-nullable int, bool, double and RenlazaType members take their default
 * value instead. Many identifiers sit next to a matching name string; the two are stored
 * separately and nothing here keeps them consistent.
 */
namespace Renlaza.Application.Services.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public partial class ItemInfo
    {
        /// <summary>
        /// The wire key comes from Name rather than the property name, so renaming AuthorId leaves
        /// the payload unchanged, whereas editing Name changes the key every client must send and
        /// read. Being a plain int, a payload without authorId yields 0.
        /// </summary>
        [DataMember(Name = "authorId")]
        public int AuthorId { get; set; }

        [DataMember(Name = "authorName")]
        public string AuthorName { get; set; }

        /// <summary>
        /// Colour values are kept as raw text with no parsing or format check here, so whatever
        /// string arrives, null included, is passed on as is.
        /// </summary>
        [DataMember(Name = "backgroundColorRgb")]
        public string BackgroundColorRgb { get; set; }

        /// <summary>
        /// The three calendar ids are non-nullable, unlike CategoryId and many other ids here, so a
        /// missing key and an explicit 0 both read back as 0.
        /// </summary>
        [DataMember(Name = "calendarOlaId")]
        public int CalendarOlaId { get; set; }

        [DataMember(Name = "calendarSlaId")]
        public int CalendarSlaId { get; set; }

        [DataMember(Name = "calendarUcId")]
        public int CalendarUcId { get; set; }

        /// <summary>
        /// Held as a single string next to CategoryId and CategoryName and not built from them
        /// here, so a producer that changes the category must update all three.
        /// </summary>
        [DataMember(Name = "categoryHierarchy")]
        public string CategoryHierarchy { get; set; }

        [DataMember(Name = "categoryId")]
        public int? CategoryId { get; set; }

        [DataMember(Name = "categoryName")]
        public string CategoryName { get; set; }

        [DataMember(Name = "cause")]
        public string Cause { get; set; }

        [DataMember(Name = "ciId")]
        public int? CiId { get; set; }

        [DataMember(Name = "ciName")]
        public string CiName { get; set; }

        /// <summary>
        /// Dates in this contract are raw long numbers with no conversion in the class; null stands
        /// for a date that was not sent, which differs from a non-null 0.
        /// </summary>
        [DataMember(Name = "closedDate")]
        public long? ClosedDate { get; set; }

        [DataMember(Name = "commentary")]
        public string Commentary { get; set; }

        /// <summary>
        /// Separate member from Commentary; nothing here derives one from the other, so whoever
        /// fills the object sets both, and the two can disagree. DescriptionNoHtml pairs with
        /// Description the same way.
        /// </summary>
        [DataMember(Name = "commentaryNoHtml")]
        public string CommentaryNoHtml { get; set; }

        [DataMember(Name = "companyId")]
        public int? CompanyId { get; set; }

        [DataMember(Name = "companyName")]
        public string CompanyName { get; set; }

        [DataMember(Name = "constructionFinalDate")]
        public long? ConstructionFinalDate { get; set; }

        [DataMember(Name = "constructionInitialDate")]
        public long? ConstructionInitialDate { get; set; }

        [DataMember(Name = "correctActions")]
        public string CorrectActions { get; set; }

        /// <summary>
        /// Cost, Effort and Price travel as text with no numeric parsing, while EstimatedCost and
        /// RealCost below are doubles, so the two groups do not map onto each other without
        /// conversion.
        /// </summary>
        [DataMember(Name = "cost")]
        public string Cost { get; set; }

        [DataMember(Name = "currentProgress")]
        public double? CurrentProgress { get; set; }

        [DataMember(Name = "currentTime")]
        public double? CurrentTime { get; set; }

        [DataMember(Name = "customerId")]
        public int? CustomerId { get; set; }

        [DataMember(Name = "customerName")]
        public string CustomerName { get; set; }

        [DataMember(Name = "description")]
        public string Description { get; set; }

        [DataMember(Name = "descriptionNoHtml")]
        public string DescriptionNoHtml { get; set; }

        [DataMember(Name = "duration")]
        public int? Duration { get; set; }

        [DataMember(Name = "effort")]
        public string Effort { get; set; }

        [DataMember(Name = "endDate")]
        public long? EndDate { get; set; }

        [DataMember(Name = "estimatedDate")]
        public long? EstimatedDate { get; set; }

        [DataMember(Name = "estimatedTime")]
        public double? EstimatedTime { get; set; }

        [DataMember(Name = "finalDate")]
        public long? FinalDate { get; set; }

        [DataMember(Name = "finalStatus")]
        public int? FinalStatus { get; set; }

        [DataMember(Name = "followUpActions")]
        public string FollowUpActions { get; set; }

        [DataMember(Name = "foregroundColorRgb")]
        public string ForegroundColorRgb { get; set; }

        [DataMember(Name = "groupId")]
        public int? GroupId { get; set; }

        [DataMember(Name = "groupName")]
        public string GroupName { get; set; }

        /// <summary>
        /// A non-nullable int, so a payload without id deserializes with Id set to 0 rather than
        /// null.
        /// </summary>
        [DataMember(Name = "id")]
        public int Id { get; set; }

        [DataMember(Name = "idByProject")]
        public string IdByProject { get; set; }

        [DataMember(Name = "impactId")]
        public int? ImpactId { get; set; }

        [DataMember(Name = "impactName")]
        public string ImpactName { get; set; }

        [DataMember(Name = "incorrectActions")]
        public string IncorrectActions { get; set; }

        [DataMember(Name = "initialDate")]
        public long? InitialDate { get; set; }

        [DataMember(Name = "instalationFinalDate")]
        public long? InstalationFinalDate { get; set; }

        [DataMember(Name = "instalationInitialDate")]
        public long? InstalationInitialDate { get; set; }

        [DataMember(Name = "interfaceId")]
        public string InterfaceId { get; set; }

        /// <summary>
        /// IsClosed and ClosedDate are stored independently; a missing isClosed reads as false even
        /// when closedDate carries a value.
        /// </summary>
        [DataMember(Name = "isClosed")]
        public bool IsClosed { get; set; }

        /// <summary>
        /// ItemTypeId and Type are both RenlazaType, while ItemType near the end is a string. All
        /// three are set separately, and a missing key leaves a RenlazaType member at its default.
        /// </summary>
        [DataMember(Name = "itemTypeId")]
        public Renlaza.ASMS.Entities.RenlazaType ItemTypeId { get; set; }

        [DataMember(Name = "itemTypeName")]
        public string ItemTypeName { get; set; }

        [DataMember(Name = "itemVersion")]
        public int? ItemVersion { get; set; }

        /// <summary>
        /// A nullable bool gives three states: true, false, or null when the key is missing or
        /// null. KnownError, MajorProblem and ThirdParty all behave this way.
        /// </summary>
        [DataMember(Name = "knownError")]
        public bool? KnownError { get; set; }

        [DataMember(Name = "majorProblem")]
        public bool? MajorProblem { get; set; }

        [DataMember(Name = "modelId")]
        public int? ModelId { get; set; }

        [DataMember(Name = "modelName")]
        public string ModelName { get; set; }

        [DataMember(Name = "modifiedDate")]
        public long? ModifiedDate { get; set; }

        [DataMember(Name = "modifierId")]
        public int ModifierId { get; set; }

        [DataMember(Name = "modifierName")]
        public string ModifierName { get; set; }

        [DataMember(Name = "olaId")]
        public int OlaId { get; set; }

        [DataMember(Name = "olaName")]
        public string OlaName { get; set; }

        [DataMember(Name = "openedDate")]
        public long? OpenedDate { get; set; }

        [DataMember(Name = "parentId")]
        public int? ParentId { get; set; }

        /// <summary>
        /// Read as a number, so the payload must send parentIdByProject as an integer, and a
        /// missing key gives 0. IdByProject above is a string, and ItemObject declares this same
        /// key as a string, so values moved between them need a conversion.
        /// </summary>
        [DataMember(Name = "parentIdByProject")]
        public int ParentIdByProject { get; set; }

        [DataMember(Name = "previousStateId")]
        public int PreviousStateId { get; set; }

        [DataMember(Name = "price")]
        public string Price { get; set; }

        [DataMember(Name = "priorityId")]
        public int? PriorityId { get; set; }

        [DataMember(Name = "priorityName")]
        public string PriorityName { get; set; }

        [DataMember(Name = "priorityReason")]
        public string PriorityReason { get; set; }

        [DataMember(Name = "projectId")]
        public int? ProjectId { get; set; }

        [DataMember(Name = "projectName")]
        public string ProjectName { get; set; }

        [DataMember(Name = "providerId")]
        public int? ProviderId { get; set; }

        [DataMember(Name = "providerName")]
        public string ProviderName { get; set; }

        [DataMember(Name = "pSOFinalDate")]
        public long? PSOFinalDate { get; set; }

        [DataMember(Name = "pSOInitialDate")]
        public long? PSOInitialDate { get; set; }

        [DataMember(Name = "realDate")]
        public long? RealDate { get; set; }

        [DataMember(Name = "reasonId")]
        public int? ReasonId { get; set; }

        [DataMember(Name = "reasonName")]
        public string ReasonName { get; set; }

        [DataMember(Name = "receptorId")]
        public int ReceptorId { get; set; }

        [DataMember(Name = "receptorName")]
        public string ReceptorName { get; set; }

        [DataMember(Name = "recomendations")]
        public string Recomendations { get; set; }

        [DataMember(Name = "registryTypeId")]
        public int? RegistryTypeId { get; set; }

        [DataMember(Name = "registryTypeName")]
        public string RegistryTypeName { get; set; }

        /// <summary>
        /// The only collection in this class. It is null when relation is absent and empty when the
        /// payload sends an empty list, so code walking it checks for null first.
        /// </summary>
        [DataMember(Name = "relation")]
        public List<ResponseData> Relation { get; set; }

        [DataMember(Name = "responsibleId")]
        public int? ResponsibleId { get; set; }

        [DataMember(Name = "responsibleName")]
        public string ResponsibleName { get; set; }

        [DataMember(Name = "rev")]
        public int? Rev { get; set; }

        /// <summary>
        /// Non-nullable here, so a missing riskId and a zero both read as 0, whereas ItemObject
        /// declares the same key as int? and keeps null.
        /// </summary>
        [DataMember(Name = "riskId")]
        public int RiskId { get; set; }

        [DataMember(Name = "riskName")]
        public string RiskName { get; set; }

        [DataMember(Name = "serviceId")]
        public int? ServiceId { get; set; }

        [DataMember(Name = "serviceName")]
        public string ServiceName { get; set; }

        [DataMember(Name = "slaId")]
        public int? SlaId { get; set; }

        [DataMember(Name = "slaName")]
        public string SlaName { get; set; }

        [DataMember(Name = "startDate")]
        public long? StartDate { get; set; }

        [DataMember(Name = "stateId")]
        public int? StateId { get; set; }

        [DataMember(Name = "stateName")]
        public string StateName { get; set; }

        [DataMember(Name = "subject")]
        public string Subject { get; set; }

        [DataMember(Name = "surveyToken")]
        public string SurveyToken { get; set; }

        [DataMember(Name = "templateId")]
        public int? TemplateId { get; set; }

        [DataMember(Name = "testFinalDate")]
        public long? TestFinalDate { get; set; }

        [DataMember(Name = "testInitialDate")]
        public long? TestInitialDate { get; set; }

        [DataMember(Name = "thirdParty")]
        public bool? ThirdParty { get; set; }

        [DataMember(Name = "type")]
        public Renlaza.ASMS.Entities.RenlazaType Type { get; set; }

        [DataMember(Name = "ucId")]
        public int? UcId { get; set; }

        [DataMember(Name = "ucName")]
        public string UcName { get; set; }

        [DataMember(Name = "unitId")]
        public int? UnitId { get; set; }

        [DataMember(Name = "unitName")]
        public string UnitName { get; set; }

        [DataMember(Name = "urgencyId")]
        public int? UrgencyId { get; set; }

        [DataMember(Name = "urgencyName")]
        public string UrgencyName { get; set; }

        /// <summary>
        /// EstimatedCost and RealCost are non-nullable doubles, so a missing key reads as 0.0, the
        /// same as a real zero. Without an Order on DataMember, the serializer writes members
        /// sorted by name, so declaring these three after urgencyName does not change their wire
        /// position.
        /// </summary>
        [DataMember(Name = "estimatedCost")]
        public double EstimatedCost { get; set; }

        /// <summary>
        /// A string here, while ItemObject maps the same itemType key to RenlazaType.
        /// </summary>
        [DataMember(Name = "itemType")]
        public string ItemType { get; set; }

        [DataMember(Name = "realCost")]
        public double RealCost { get; set; }
    }
}

namespace Renlaza.Application.Services.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public partial class RelationInfo
    {
        [DataMember(Name = "assetTag")]
        public string /*guess*/ AssetTag { get; set; }

        [DataMember(Name = "authorId")]
        public int /*guess*/ AuthorId { get; set; }

        [DataMember(Name = "authorName")]
        public string /*guess*/ AuthorName { get; set; }

        [DataMember(Name = "backgroundColorRgb")]
        public string /*guess*/ BackgroundColorRgb { get; set; }

        [DataMember(Name = "brandName")]
        public string /*guess*/ BrandName { get; set; }

        [DataMember(Name = "categoryHierarchy")]
        public string /*guess*/ CategoryHierarchy { get; set; }

        [DataMember(Name = "categoryId")]
        public int? CategoryId { get; set; }

        [DataMember(Name = "categoryName")]
        public string /*guess*/ CategoryName { get; set; }

        [DataMember(Name = "checkOutDate")]
        public long? CheckOutDate { get; set; }

        [DataMember(Name = "ciId")]
        public int? CiId { get; set; }

        [DataMember(Name = "ciName")]
        public string /*guess*/ CiName { get; set; }

        [DataMember(Name = "closedDate")]
        public long? ClosedDate { get; set; }

        [DataMember(Name = "companyId")]
        public int? CompanyId { get; set; }

        [DataMember(Name = "companyName")]
        public string /*guess*/ CompanyName { get; set; }

        [DataMember(Name = "content")]
        public string /*guess*/ Content { get; set; }

        [DataMember(Name = "customerId")]
        public int? CustomerId { get; set; }

        [DataMember(Name = "customerName")]
        public string /*guess*/ CustomerName { get; set; }

        [DataMember(Name = "description")]
        public string Description { get; set; }

        [DataMember(Name = "duration")]
        public int? Duration { get; set; }

        [DataMember(Name = "finalDate")]
        public long? FinalDate { get; set; }

        [DataMember(Name = "groupId")]
        public int? GroupId { get; set; }

        [DataMember(Name = "groupName")]
        public string /*guess*/ GroupName { get; set; }

        [DataMember(Name = "id")]
        public int /*guess*/ Id { get; set; }

        [DataMember(Name = "idByProject")]
        public string /*guess*/ IdByProject { get; set; }

        [DataMember(Name = "identifier")]
        public string /*guess*/ Identifier { get; set; }

        [DataMember(Name = "initialDate")]
        public long? InitialDate { get; set; }

        [DataMember(Name = "interfaceId")]
        public string InterfaceId { get; set; }

        [DataMember(Name = "isFolder")]
        public bool /*guess*/ IsFolder { get; set; }

        [DataMember(Name = "itemType")]
        public Renlaza.ASMS.Entities.RenlazaType ItemType { get; set; }

        [DataMember(Name = "itemTypeName")]
        public string ItemTypeName { get; set; }

        [DataMember(Name = "key")]
        public string /*guess*/ Key { get; set; }

        [DataMember(Name = "keyWords")]
        public string /*guess*/ KeyWords { get; set; }

        [DataMember(Name = "lastModified")]
        public long? LastModified { get; set; }

        [DataMember(Name = "modelId")]
        public int? ModelId { get; set; }

        [DataMember(Name = "modelName")]
        public string /*guess*/ ModelName { get; set; }

        [DataMember(Name = "modifierUserId")]
        public int /*guess*/ ModifierUserId { get; set; }

        [DataMember(Name = "name")]
        public string /*guess*/ Name { get; set; }

        [DataMember(Name = "openedDate")]
        public long? OpenedDate { get; set; }

        [DataMember(Name = "parentId")]
        public int ParentId { get; set; }

        [DataMember(Name = "projectId")]
        public int? ProjectId { get; set; }

        [DataMember(Name = "projectName")]
        public string /*guess*/ ProjectName { get; set; }

        [DataMember(Name = "published")]
        public int Published { get; set; }

        [DataMember(Name = "ratingTotal")]
        public double? RatingTotal { get; set; }

        [DataMember(Name = "relationTypeId")]
        public int? RelationTypeId { get; set; }

        [DataMember(Name = "relationTypeIsReverse")]
        public bool? RelationTypeIsReverse { get; set; }

        [DataMember(Name = "relationTypeName")]
        public string RelationTypeName { get; set; }

        [DataMember(Name = "responsibleId")]
        public int? ResponsibleId { get; set; }

        [DataMember(Name = "responsibleName")]
        public string /*guess*/ ResponsibleName { get; set; }

        [DataMember(Name = "serial")]
        public string /*guess*/ Serial { get; set; }

        [DataMember(Name = "serviceId")]
        public int? ServiceId { get; set; }

        [DataMember(Name = "serviceName")]
        public string /*guess*/ ServiceName { get; set; }

        [DataMember(Name = "stateColor")]
        public string /*guess*/ StateColor { get; set; }

        [DataMember(Name = "stateId")]
        public int? StateId { get; set; }

        [DataMember(Name = "stateName")]
        public string /*guess*/ StateName { get; set; }

        [DataMember(Name = "subject")]
        public string /*guess*/ Subject { get; set; }

        [DataMember(Name = "templateId")]
        public int? TemplateId { get; set; }

        [DataMember(Name = "title")]
        public string /*guess*/ Title { get; set; }

        [DataMember(Name = "totalHit")]
        public double? TotalHit { get; set; }

        [DataMember(Name = "typeId")]
        public int? TypeId { get; set; }

        [DataMember(Name = "typeName")]
        public string /*guess*/ TypeName { get; set; }

        [DataMember(Name = "created")]
        public long? Created { get; set; }

        [DataMember(Name = "ispublic")]
        public bool Ispublic { get; set; }
    }
}

/*
 * Flat data contract describing a related item, serialized under fixed camelCase keys. It has no
 * behavior, so whoever fills it decides which of its many fields apply. Most references come as an
 * id next to a display name (author, category, ci, company, customer, group, model, project,
 * responsible, service, state, type, relation type), and the class does not keep each pair in
 * step. Dates travel as nullable longs, and most reference ids are nullable, so an unset one goes
 * out as null. Because the class is partial, other files may add members to it.
 */
namespace Renlaza.Application.Services.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public partial class RelationInfo
    {
        [DataMember(Name = "assetTag")]
        public string AssetTag { get; set; }

        /// <summary>
        /// AuthorId is non-nullable, like Id, ModifierUserId, ParentId and Published. When one of
        /// these is not set it serializes as 0 rather than null, so 0 cannot be told apart from
        /// absent.
        /// </summary>
        [DataMember(Name = "authorId")]
        public int AuthorId { get; set; }

        [DataMember(Name = "authorName")]
        public string AuthorName { get; set; }

        [DataMember(Name = "backgroundColorRgb")]
        public string BackgroundColorRgb { get; set; }

        [DataMember(Name = "brandName")]
        public string BrandName { get; set; }

        [DataMember(Name = "categoryHierarchy")]
        public string CategoryHierarchy { get; set; }

        [DataMember(Name = "categoryId")]
        public int? CategoryId { get; set; }

        [DataMember(Name = "categoryName")]
        public string CategoryName { get; set; }

        /// <summary>
        /// All the dates here (CheckOutDate, ClosedDate, FinalDate, InitialDate, LastModified,
        /// OpenedDate, Created) are nullable longs, and this class does no conversion to or from
        /// DateTime.
        /// </summary>
        [DataMember(Name = "checkOutDate")]
        public long? CheckOutDate { get; set; }

        [DataMember(Name = "ciId")]
        public int? CiId { get; set; }

        [DataMember(Name = "ciName")]
        public string CiName { get; set; }

        [DataMember(Name = "closedDate")]
        public long? ClosedDate { get; set; }

        [DataMember(Name = "companyId")]
        public int? CompanyId { get; set; }

        [DataMember(Name = "companyName")]
        public string CompanyName { get; set; }

        [DataMember(Name = "content")]
        public string Content { get; set; }

        [DataMember(Name = "customerId")]
        public int? CustomerId { get; set; }

        [DataMember(Name = "customerName")]
        public string CustomerName { get; set; }

        [DataMember(Name = "description")]
        public string Description { get; set; }

        [DataMember(Name = "duration")]
        public int? Duration { get; set; }

        [DataMember(Name = "finalDate")]
        public long? FinalDate { get; set; }

        [DataMember(Name = "groupId")]
        public int? GroupId { get; set; }

        [DataMember(Name = "groupName")]
        public string GroupName { get; set; }

        /// <summary>
        /// The key on the wire comes from the DataMember Name, not the property name. Renaming a
        /// property keeps the contract as long as the Name stays, while editing a Name string
        /// changes the key clients see.
        /// </summary>
        [DataMember(Name = "id")]
        public int Id { get; set; }

        [DataMember(Name = "idByProject")]
        public string IdByProject { get; set; }

        [DataMember(Name = "identifier")]
        public string Identifier { get; set; }

        [DataMember(Name = "initialDate")]
        public long? InitialDate { get; set; }

        [DataMember(Name = "interfaceId")]
        public string InterfaceId { get; set; }

        /// <summary>
        /// A plain bool, so a value that was never set reads as false when serializing and after
        /// deserializing.
        /// </summary>
        [DataMember(Name = "isFolder")]
        public bool IsFolder { get; set; }

        /// <summary>
        /// Typed with the RenlazaType enum from Renlaza.ASMS.Entities, so changing that enum
        /// changes what this contract can carry. ItemTypeName travels beside it as separate text
        /// that is not derived from it.
        /// </summary>
        [DataMember(Name = "itemType")]
        public Renlaza.ASMS.Entities.RenlazaType ItemType { get; set; }

        [DataMember(Name = "itemTypeName")]
        public string ItemTypeName { get; set; }

        [DataMember(Name = "key")]
        public string Key { get; set; }

        [DataMember(Name = "keyWords")]
        public string KeyWords { get; set; }

        [DataMember(Name = "lastModified")]
        public long? LastModified { get; set; }

        [DataMember(Name = "modelId")]
        public int? ModelId { get; set; }

        [DataMember(Name = "modelName")]
        public string ModelName { get; set; }

        [DataMember(Name = "modifierUserId")]
        public int ModifierUserId { get; set; }

        [DataMember(Name = "name")]
        public string Name { get; set; }

        [DataMember(Name = "openedDate")]
        public long? OpenedDate { get; set; }

        [DataMember(Name = "parentId")]
        public int ParentId { get; set; }

        [DataMember(Name = "projectId")]
        public int? ProjectId { get; set; }

        [DataMember(Name = "projectName")]
        public string ProjectName { get; set; }

        [DataMember(Name = "published")]
        public int Published { get; set; }

        /// <summary>
        /// RatingTotal and TotalHit are nullable doubles, the only floating-point members of the
        /// class.
        /// </summary>
        [DataMember(Name = "ratingTotal")]
        public double? RatingTotal { get; set; }

        [DataMember(Name = "relationTypeId")]
        public int? RelationTypeId { get; set; }

        /// <summary>
        /// A nullable bool carries three states: true, false, or null when not set.
        /// </summary>
        [DataMember(Name = "relationTypeIsReverse")]
        public bool? RelationTypeIsReverse { get; set; }

        [DataMember(Name = "relationTypeName")]
        public string RelationTypeName { get; set; }

        [DataMember(Name = "responsibleId")]
        public int? ResponsibleId { get; set; }

        [DataMember(Name = "responsibleName")]
        public string ResponsibleName { get; set; }

        [DataMember(Name = "serial")]
        public string Serial { get; set; }

        [DataMember(Name = "serviceId")]
        public int? ServiceId { get; set; }

        [DataMember(Name = "serviceName")]
        public string ServiceName { get; set; }

        [DataMember(Name = "stateColor")]
        public string StateColor { get; set; }

        [DataMember(Name = "stateId")]
        public int? StateId { get; set; }

        [DataMember(Name = "stateName")]
        public string StateName { get; set; }

        [DataMember(Name = "subject")]
        public string Subject { get; set; }

        [DataMember(Name = "templateId")]
        public int? TemplateId { get; set; }

        [DataMember(Name = "title")]
        public string Title { get; set; }

        [DataMember(Name = "totalHit")]
        public double? TotalHit { get; set; }

        [DataMember(Name = "typeId")]
        public int? TypeId { get; set; }

        [DataMember(Name = "typeName")]
        public string TypeName { get; set; }

        [DataMember(Name = "created")]
        public long? Created { get; set; }

        /// <summary>
        /// Its key "ispublic" is all lowercase, unlike the camelCase keys of the other members, so
        /// clients must use that exact spelling.
        /// </summary>
        [DataMember(Name = "ispublic")]
        public bool Ispublic { get; set; }
    }
}

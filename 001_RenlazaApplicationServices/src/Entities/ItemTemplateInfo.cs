/*
 * Holds the preset values of an item template under key-mapped data members. Every member is
 * nullable or a string, so any field the payload leaves out reads as null rather than as a type
 * default.
 */
namespace Renlaza.Application.Services.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public partial class ItemTemplateInfo
    {
        [DataMember(Name = "categoryId")]
        public int? CategoryId { get; set; }

        [DataMember(Name = "categoryName")]
        public string CategoryName { get; set; }

        [DataMember(Name = "ciId")]
        public int? CiId { get; set; }

        [DataMember(Name = "ciName")]
        public string CiName { get; set; }

        [DataMember(Name = "companyId")]
        public int? CompanyId { get; set; }

        [DataMember(Name = "companyName")]
        public string CompanyName { get; set; }

        [DataMember(Name = "customerId")]
        public int? CustomerId { get; set; }

        [DataMember(Name = "customerName")]
        public string CustomerName { get; set; }

        [DataMember(Name = "groupId")]
        public int? GroupId { get; set; }

        [DataMember(Name = "groupName")]
        public string GroupName { get; set; }

        /// <summary>
        /// Id is nullable, unlike in ItemInfo and ItemObject, so a template payload without id
        /// keeps Id null.
        /// </summary>
        [DataMember(Name = "id")]
        public int? Id { get; set; }

        [DataMember(Name = "impactId")]
        public int? ImpactId { get; set; }

        [DataMember(Name = "impactName")]
        public string ImpactName { get; set; }

        /// <summary>
        /// Declared as RenlazaType?, so RenlazaType is a value type, and a missing itemType stays
        /// null instead of taking that type's default.
        /// </summary>
        [DataMember(Name = "itemType")]
        public Renlaza.ASMS.Entities.RenlazaType? ItemType { get; set; }

        [DataMember(Name = "modelId")]
        public int? ModelId { get; set; }

        [DataMember(Name = "modelName")]
        public string ModelName { get; set; }

        [DataMember(Name = "name")]
        public string Name { get; set; }

        [DataMember(Name = "priorityId")]
        public int? PriorityId { get; set; }

        [DataMember(Name = "priorityName")]
        public string PriorityName { get; set; }

        [DataMember(Name = "projectId")]
        public int? ProjectId { get; set; }

        [DataMember(Name = "responsibleId")]
        public int? ResponsibleId { get; set; }

        [DataMember(Name = "responsibleName")]
        public string ResponsibleName { get; set; }

        [DataMember(Name = "serviceId")]
        public int? ServiceId { get; set; }

        [DataMember(Name = "serviceName")]
        public string ServiceName { get; set; }

        /// <summary>
        /// The property is spelled stateId, not StateId. The wire key is fixed by Name either way,
        /// but C# callers must use this exact casing.
        /// </summary>
        [DataMember(Name = "stateId")]
        public int? stateId { get; set; }

        [DataMember(Name = "stateName")]
        public string StateName { get; set; }

        [DataMember(Name = "urgencyId")]
        public int? UrgencyId { get; set; }

        [DataMember(Name = "urgencyName")]
        public string UrgencyName { get; set; }

        /// <summary>
        /// Of the item classes, only this contract has UserId and UserName, and both are set
        /// independently of ResponsibleId.
        /// </summary>
        [DataMember(Name = "userId")]
        public int? UserId { get; set; }

        [DataMember(Name = "userName")]
        public string UserName { get; set; }
    }
}

namespace Renlaza.Application.Services.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public partial class ItemTemplateInfo
    {
        [DataMember(Name = "categoryId")]
        public int /*guess*/ CategoryId { get; set; }

        [DataMember(Name = "categoryName")]
        public string /*guess*/ CategoryName { get; set; }

        [DataMember(Name = "ciId")]
        public int /*guess*/ CiId { get; set; }

        [DataMember(Name = "ciName")]
        public string /*guess*/ CiName { get; set; }

        [DataMember(Name = "companyId")]
        public int /*guess*/ CompanyId { get; set; }

        [DataMember(Name = "companyName")]
        public string /*guess*/ CompanyName { get; set; }

        [DataMember(Name = "customerId")]
        public int /*guess*/ CustomerId { get; set; }

        [DataMember(Name = "customerName")]
        public string /*guess*/ CustomerName { get; set; }

        [DataMember(Name = "groupId")]
        public int /*guess*/ GroupId { get; set; }

        [DataMember(Name = "groupName")]
        public string /*guess*/ GroupName { get; set; }

        [DataMember(Name = "id")]
        public int /*guess*/ Id { get; set; }

        [DataMember(Name = "impactId")]
        public int /*guess*/ ImpactId { get; set; }

        [DataMember(Name = "impactName")]
        public string ImpactName { get; set; }

        [DataMember(Name = "itemType")]
        public string /*guess*/ ItemType { get; set; }

        [DataMember(Name = "modelId")]
        public int /*guess*/ ModelId { get; set; }

        [DataMember(Name = "modelName")]
        public string /*guess*/ ModelName { get; set; }

        [DataMember(Name = "name")]
        public string Name { get; set; }

        [DataMember(Name = "priorityId")]
        public int /*guess*/ PriorityId { get; set; }

        [DataMember(Name = "priorityName")]
        public string PriorityName { get; set; }

        [DataMember(Name = "projectId")]
        public int /*guess*/ ProjectId { get; set; }

        [DataMember(Name = "responsibleId")]
        public int /*guess*/ ResponsibleId { get; set; }

        [DataMember(Name = "responsibleName")]
        public string /*guess*/ ResponsibleName { get; set; }

        [DataMember(Name = "serviceId")]
        public int /*guess*/ ServiceId { get; set; }

        [DataMember(Name = "serviceName")]
        public string /*guess*/ ServiceName { get; set; }

        [DataMember(Name = "stateId")]
        public int /*guess*/ stateId { get; set; }

        [DataMember(Name = "stateName")]
        public string /*guess*/ StateName { get; set; }

        [DataMember(Name = "urgencyId")]
        public int /*guess*/ UrgencyId { get; set; }

        [DataMember(Name = "urgencyName")]
        public string UrgencyName { get; set; }

        [DataMember(Name = "userId")]
        public int /*guess*/ UserId { get; set; }

        [DataMember(Name = "userName")]
        public string /*guess*/ UserName { get; set; }
    }
}

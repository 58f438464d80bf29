// Stand-in for the maker's Renlaza.ASDK.Entities.ServiceInfo: the members the project calls.
namespace Renlaza.ASDK.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class ServiceInfo
    {
        public int? CostCenterId { get; set; }

        public string Description { get; set; }

        public int? GroupId { get; set; }

        public string GroupName { get; set; }

        public int Id { get; set; }

        public int? ImpactId { get; set; }

        public string ImpactName { get; set; }

        public int? IncomeCenterId { get; set; }

        public bool isClosed { get; set; }

        public string Name { get; set; }

        public int? ProjectId { get; set; }

        public int? ReasonId { get; set; }

        public string ReasonName { get; set; }

        public int? ResponsibleId { get; set; }

        public string ResponsibleName { get; set; }

        public int SlaId { get; set; }

        public string SlaName { get; set; }

        public ServiceStage? Stage { get; set; }

        public int StateId { get; set; }

        public string StateName { get; set; }

        public ServiceType? Type { get; set; }
    }
}

// Stand-in for the maker's Renlaza.ASMS.Entities.IntegrationInfo: the members the project calls.
namespace Renlaza.ASMS.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class IntegrationInfo
    {
        public string Description { get; set; }

        public int? Id { get; set; }

        public string Name { get; set; }

        public int? ProjectId { get; set; }

        public int? ResponsibleId { get; set; }

        public string UIUrl { get; set; }
    }
}

// Stand-in for the maker's Renlaza.ASMS.Entities.ContractInfo: the members the project calls.
namespace Renlaza.ASMS.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class ContractInfo
    {
        public int CompanyId { get; set; }

        public string CompanyName { get; set; }

        public string Description { get; set; }

        public DateTime? EndDate { get; set; }

        public int Id { get; set; }

        public string Name { get; set; }

        public DateTime? StartDate { get; set; }

        public int StateId { get; set; }

        public string StateName { get; set; }

        public string StringStatusColor { get; set; }

        public RenlazaType Type { get; set; }
    }
}

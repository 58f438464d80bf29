// Stand-in for the maker's Renlaza.ASMS.Entities.ContractInfo: the members the project calls.
namespace Renlaza.ASMS.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class ContractInfo
    {
        public int /*guess*/ CompanyId { get; set; }

        public string /*guess*/ CompanyName { get; set; }

        public string /*guess*/ Description { get; set; }

        public DateTime? EndDate { get; set; }

        public int Id { get; set; }

        public string Name { get; set; }

        public DateTime? StartDate { get; set; }

        public int /*guess*/ StateId { get; set; }

        public string /*guess*/ StateName { get; set; }

        public string /*guess*/ StringStatusColor { get; set; }

        public RenlazaType Type { get; set; }
    }
}

// Stand-in for the maker's Renlaza.ASMS.Entities.GroupInfo: the members the project calls.
namespace Renlaza.ASMS.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class GroupInfo
    {
        public int Active { get; set; }

        public decimal? Cost { get; set; }

        public string Description { get; set; }

        public string GuidLDAP { get; set; }

        public int Id { get; set; }

        public bool IsEditable { get; set; }

        public bool IsImported { get; set; }

        public string Name { get; set; }

        public decimal? Price { get; set; }

        public int UserId { get; set; }

        public string UserName { get; set; }
    }
}

// Stand-in for the maker's Renlaza.CMDB.Entities.ComponentInfo: the members the project calls.
namespace Renlaza.CMDB.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class ComponentInfo
    {
        public int CategoryId { get; set; }

        public string CategoryName { get; set; }

        public int CIId { get; set; }

        public string Description { get; set; }

        public int Id { get; set; }

        public string Name { get; set; }
    }
}

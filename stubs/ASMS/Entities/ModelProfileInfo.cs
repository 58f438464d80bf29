// Stand-in for the maker's Renlaza.ASMS.Entities.ModelProfileInfo: the members the project calls.
namespace Renlaza.ASMS.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class ModelProfileInfo
    {
        public int Id { get; set; }

        public string Name { get; set; }
    }
}

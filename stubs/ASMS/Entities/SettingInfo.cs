// Stand-in for the maker's Renlaza.ASMS.Entities.SettingInfo: the members the project calls.
namespace Renlaza.ASMS.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class SettingInfo
    {
        public string Description { get; set; }

        public int Id { get; set; }
    }
}

// Stand-in for the maker's Renlaza.Common.Security.RenlazaIdentity: the members the project calls.
namespace Renlaza.Common.Security
{
    using System;
    using System.Collections.Generic;

    public partial class RenlazaIdentity
    {
        public static RenlazaIdentity Current { get; set; }

        public int Id { get; set; }

        public string Name { get; set; }

        public int ProviderId { get; set; }

        public TimeZoneInfo TimeZone { get; set; }
    }
}

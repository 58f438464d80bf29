// Stand-in for the maker's Renlaza.ASMS.Entities.RoutingManualInfo: the members the project calls.
namespace Renlaza.ASMS.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class RoutingManualInfo
    {
        public int CaseId { get; set; }

        public RenlazaType CaseType { get; set; }

        public int CauseId { get; set; }

        public int CreateUser { get; set; }

        public int UserInactive { get; set; }

        public int UserReplace { get; set; }
    }
}

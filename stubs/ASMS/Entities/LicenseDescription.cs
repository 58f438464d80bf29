// Stand-in for the maker's Renlaza.ASMS.Entities.LicenseDescription: the members the project calls.
namespace Renlaza.ASMS.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class LicenseDescription
    {
        public bool HasChanges { get; set; }

        public bool HasIncidents { get; set; }

        public bool HasProblems { get; set; }

        public bool HasRelease { get; set; }

        public bool HasServiceCalls { get; set; }
    }
}

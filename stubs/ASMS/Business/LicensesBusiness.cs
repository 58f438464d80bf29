// Stand-in for the maker's ASMS licenses business service: in-memory, over the stand-in's store.
namespace Renlaza.ASMS.Business
{
    using System;
    using System.Collections.Generic;
    using Renlaza.ASMS.Entities;
    using Renlaza.ASMS.Interfaces;
    using Renlaza.Common.Entities;

    /// <summary>
    /// Licence checks. The stand-in holds no licence, so every module is unlicensed.
    /// </summary>
    public class LicensesBusiness : ILicenses
    {
        /// <summary>
        /// The modules the application's licence includes: a licence check, so none (every flag
        /// false).
        /// </summary>
        public List<LicenseDescription> ListInfo(ApplicationCode appCode)
        {
            return new List<LicenseDescription> { new LicenseDescription() };
        }
    }
}

// Stand-in for the maker's Renlaza.ASMS.Interfaces.ILicenses: the members the project calls.
namespace Renlaza.ASMS.Interfaces
{
    using System;
    using System.Collections.Generic;

    public partial interface ILicenses
    {
        List<Renlaza.ASMS.Entities.LicenseDescription> ListInfo(Renlaza.Common.Entities.ApplicationCode appCode);
    }
}

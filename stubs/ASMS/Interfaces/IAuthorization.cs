// Stand-in for the maker's Renlaza.ASMS.Interfaces.IAuthorization: the members the project calls.
namespace Renlaza.ASMS.Interfaces
{
    using System;
    using System.Collections.Generic;

    public partial interface IAuthorization
    {
        void AuditAction(int actionId, string additional);

        bool HasPermission(string permmission, Renlaza.Common.Entities.ApplicationCode frameWork);
    }
}

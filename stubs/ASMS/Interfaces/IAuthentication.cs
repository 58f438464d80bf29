// Stand-in for the maker's Renlaza.ASMS.Interfaces.IAuthentication: the members the project calls.
namespace Renlaza.ASMS.Interfaces
{
    using System;
    using System.Collections.Generic;

    public partial interface IAuthentication
    {
        int ChangePassword(int? id, string oldPassword, string newPassword);

        List<Renlaza.ASMS.Entities.DirectoryServerInfo> ListServers();

        bool RememberPassword(string userName);

        void UpdateUserPassword(int? id, string password);
    }
}

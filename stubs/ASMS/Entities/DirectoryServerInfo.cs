// Stand-in for the maker's Renlaza.ASMS.Entities.DirectoryServerInfo: a directory (LDAP) server, as IAuthentication.ListServers gives it.
namespace Renlaza.ASMS.Entities
{
    using System;
    using System.Collections.Generic;

    public partial class DirectoryServerInfo
    {
        public int Id { get; set; }

        public string Name { get; set; }
    }
}

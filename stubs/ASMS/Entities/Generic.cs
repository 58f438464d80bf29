// Stand-in for the maker's Renlaza.ASMS.Entities.Generic: the members the project calls.
namespace Renlaza.ASMS.Entities
{
    using System;
    using System.Collections.Generic;

    public static partial class Generic
    {
        public static int? GetCurrentUser()
        {
            throw new NotImplementedException();
        }

        public static string ReplaceText(Renlaza.CMDB.Entities.CIInfo ciInfo, string uIUrl)
        {
            throw new NotImplementedException();
        }
    }
}

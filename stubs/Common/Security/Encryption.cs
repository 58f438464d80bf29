// Stand-in for the maker's Renlaza.Common.Security.Encryption: the members the project calls.
namespace Renlaza.Common.Security
{
    using System;
    using System.Collections.Generic;

    public static partial class Encryption
    {
        public static string Decrypt(string userName)
        {
            throw new NotImplementedException();
        }
    }
}

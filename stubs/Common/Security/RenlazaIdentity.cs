// Stand-in for the maker's Renlaza.Common.Security.RenlazaIdentity: the members the project calls.
namespace Renlaza.Common.Security
{
    using System;
    using System.Collections.Generic;

    public partial class RenlazaIdentity
    {
        public static string /*guess*/ Current { get; set; }
    }
}

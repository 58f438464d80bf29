// Stand-in for the maker's Renlaza.Common.Security.RenlazaPrincipal: the members the project calls.
namespace Renlaza.Common.Security
{
    using System;
    using System.Collections.Generic;

    public partial class RenlazaPrincipal
    {
        public static string /*guess*/ Current { get; set; }

        public string /*guess*/ RenlazaIdentity { get; set; }
    }
}

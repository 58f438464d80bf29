// Stand-in for the maker's Renlaza.Common.Web.Controller: the members the project calls.
namespace Renlaza.Common.Web
{
    using System;
    using System.Collections.Generic;

    public static partial class Controller
    {
        public static string /*guess*/ Authentication { get; set; }
    }
}

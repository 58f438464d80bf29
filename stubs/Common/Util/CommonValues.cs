// Stand-in for the maker's Renlaza.Common.Util.CommonValues: the members the project calls.
namespace Renlaza.Common.Util
{
    using System;
    using System.Collections.Generic;

    public static partial class CommonValues
    {
        public static int NumberOne { get; set; }

        public static int? NumberZero { get; set; }
    }
}

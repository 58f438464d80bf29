// Stand-in for the maker's Renlaza.Common.Util.CommonValues: the members the project calls.
namespace Renlaza.Common.Util
{
    using System;
    using System.Collections.Generic;

    public static partial class CommonValues
    {
        public const int NumberOne = 1;

        public const int NumberZero = 0;
    }
}

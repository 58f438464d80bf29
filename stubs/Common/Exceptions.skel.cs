// Stand-in for the maker's Renlaza.Common.Exceptions types that the project names (members in the files beside).
namespace Renlaza.Common.Exceptions
{
    using System;
    using System.Collections.Generic;

    public static partial class ExceptionHandler
    {
    }

    public enum PolicyType
    {
        Middleware = 1,
    }
}

// Stand-in for the maker's Renlaza.ASMS.Exceptions types that the project names (skeleton; members in the files beside).
namespace Renlaza.ASMS.Exceptions
{
    using System;
    using System.Collections.Generic;

    public partial class ConcurrencyException : Exception
    {
    }
}

// Stand-in for the maker's Renlaza.ASMS.Exceptions.ConcurrencyException: the members the project calls.
namespace Renlaza.ASMS.Exceptions
{
    using System;
    using System.Collections.Generic;

    public partial class ConcurrencyException
    {
        public ConcurrencyException()
        {
        }

        public ConcurrencyException(string message)
            : base(message)
        {
        }
    }
}

// Stand-in for the maker's Renlaza.Common.Web.Services.WebServiceBase: the members the project calls.
namespace Renlaza.Common.Web.Services
{
    using System;
    using System.Collections.Generic;

    public static partial class WebServiceBase
    {
        public static void HandleException(System.Exception ex, string p1)
        {
            throw new NotImplementedException();
        }
    }
}

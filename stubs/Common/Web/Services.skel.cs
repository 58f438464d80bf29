// Stand-in for the maker's Renlaza.Common.Web.Services types that the project names (skeleton; members in the files beside).
namespace Renlaza.Common.Web.Services
{
    using System;
    using System.Collections.Generic;

    public static partial class WebServiceBase
    {
    }
}

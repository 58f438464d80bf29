// Stand-in for the maker's Renlaza.Common.SSO types that the project names (skeleton; members in the files beside).
namespace Renlaza.Common.SSO
{
    using System;
    using System.Collections.Generic;

    public partial class IdToken
    {
    }
}

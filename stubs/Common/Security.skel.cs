// Stand-in for the maker's Renlaza.Common.Security types that the project names (skeleton; members in the files beside).
namespace Renlaza.Common.Security
{
    using System;
    using System.Collections.Generic;

    public partial class RenlazaIdentity
    {
    }

    public partial class RenlazaPrincipal
    {
    }
}

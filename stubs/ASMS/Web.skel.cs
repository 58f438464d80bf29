// Stand-in for the maker's Renlaza.ASMS.Web types that the project names (members in the files beside).
namespace Renlaza.ASMS.Web
{
    using System;
    using System.Collections.Generic;

    public static partial class SettingController
    {
    }
}

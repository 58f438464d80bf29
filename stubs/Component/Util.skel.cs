// Stand-in for the maker's Renlaza.Component.Util types that the project names (members in the files beside).
namespace Renlaza.Component.Util
{
    using System;
    using System.Collections.Generic;

    public partial interface IErrorLog
    {
    }

    public partial class DbConfigurationInfo
    {
    }
}

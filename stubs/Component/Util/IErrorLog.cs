// Stand-in for the maker's Renlaza.Component.Util.IErrorLog: where a component reports its errors.
namespace Renlaza.Component.Util
{
    using System;

    public partial interface IErrorLog
    {
        void OnException(Exception ex, bool propagate = true);
    }
}

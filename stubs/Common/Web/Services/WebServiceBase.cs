// Stand-in for the maker's Renlaza.Common.Web.Services.WebServiceBase: reports a failure of a data
// access class and lets it go on to the caller.
namespace Renlaza.Common.Web.Services
{
    using System;
    using System.Runtime.ExceptionServices;

    public static partial class WebServiceBase
    {
        public static void HandleException(Exception exception, string source)
        {
            Console.Error.WriteLine(source + ": " + exception);
            ExceptionDispatchInfo.Capture(exception).Throw();
        }
    }
}

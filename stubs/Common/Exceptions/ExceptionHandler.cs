// Stand-in for the maker's Renlaza.Common.Exceptions.ExceptionHandler: the members the project calls.
namespace Renlaza.Common.Exceptions
{
    using System;
    using System.Collections.Generic;

    public static partial class ExceptionHandler
    {
        /// <summary>
        /// Handles the exception by the policy of that type (see the string overload).
        /// </summary>
        public static void HandleException(System.Exception ex, PolicyType middleware, bool p2)
        {
            HandleException(ex, middleware.ToString(), p2);
        }

        /// <summary>
        /// Handles the exception by the named Enterprise Library policy, which logs it; no caller
        /// expects it back, so it is not rethrown. The flag is passed as true by every caller and
        /// selects nothing here.
        /// </summary>
        public static void HandleException(System.Exception ex, string policyName, bool p2)
        {
            Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.ExceptionPolicy.HandleException(ex, policyName);
        }
    }
}

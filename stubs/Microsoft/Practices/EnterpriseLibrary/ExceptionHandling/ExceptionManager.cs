// Stand-in for the maker's Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.ExceptionManager: handles exceptions by policy (here it logs them to the standard error stream).
namespace Microsoft.Practices.EnterpriseLibrary.ExceptionHandling
{
    using System;

    public partial class ExceptionManager
    {
        /// <summary>
        /// Logs the exception under the policy's name to the standard error stream; tells whether
        /// the caller should rethrow it (never: the stand-in's policies only log).
        /// </summary>
        public bool HandleException(Exception exceptionToHandle, string policyName)
        {
            if (exceptionToHandle == null)
            {
                throw new ArgumentNullException(nameof(exceptionToHandle));
            }

            Console.Error.WriteLine("{0:o} [{1}] {2}", DateTime.Now, policyName, exceptionToHandle);
            return false;
        }
    }
}

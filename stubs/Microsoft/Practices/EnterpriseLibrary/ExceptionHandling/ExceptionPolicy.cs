// Stand-in for the maker's Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.ExceptionPolicy: the members the project calls.
namespace Microsoft.Practices.EnterpriseLibrary.ExceptionHandling
{
    using System;
    using System.Collections.Generic;

    public static partial class ExceptionPolicy
    {
        private static readonly object Sync = new object();

        private static ExceptionManager manager;

        /// <summary>
        /// Handles the exception by the named policy with the manager set for the application (a
        /// default one when none is set); tells whether the caller should rethrow it.
        /// </summary>
        public static bool HandleException(System.Exception pExcepcion, string p1)
        {
            ExceptionManager current;
            lock (Sync)
            {
                current = manager ?? (manager = new ExceptionManager());
            }

            return current.HandleException(pExcepcion, p1);
        }

        /// <summary>
        /// Sets the application's exception manager; when one is already set, throws if
        /// throwIfSet, else replaces it.
        /// </summary>
        public static void SetExceptionManager(ExceptionManager exceptionManager, bool throwIfSet = true)
        {
            if (exceptionManager == null)
            {
                throw new ArgumentNullException(nameof(exceptionManager));
            }

            lock (Sync)
            {
                if (manager != null && throwIfSet)
                {
                    throw new InvalidOperationException("The ExceptionManager is already set.");
                }

                manager = exceptionManager;
            }
        }
    }
}

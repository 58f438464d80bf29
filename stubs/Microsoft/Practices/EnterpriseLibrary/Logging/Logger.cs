// Stand-in for the maker's Microsoft.Practices.EnterpriseLibrary.Logging.Logger: the members the project calls.
namespace Microsoft.Practices.EnterpriseLibrary.Logging
{
    using System;
    using System.Collections.Generic;

    public static partial class Logger
    {
        private static readonly object Sync = new object();

        private static LogWriter writer;

        /// <summary>
        /// The log writer set for the application, or null.
        /// </summary>
        public static LogWriter Writer
        {
            get
            {
                lock (Sync)
                {
                    return writer;
                }
            }
        }

        /// <summary>
        /// Sets the application's log writer; when one is already set, throws if throwIfSet,
        /// else replaces it.
        /// </summary>
        public static void SetLogWriter(LogWriter logWriter, bool throwIfSet = true)
        {
            if (logWriter == null)
            {
                throw new ArgumentNullException(nameof(logWriter));
            }

            lock (Sync)
            {
                if (writer != null && throwIfSet)
                {
                    throw new InvalidOperationException("The LogWriter is already set.");
                }

                writer = logWriter;
            }
        }
    }
}

// Stand-in for the maker's Microsoft.Practices.EnterpriseLibrary.Logging.LogWriter: writes log entries (here to the standard error stream).
namespace Microsoft.Practices.EnterpriseLibrary.Logging
{
    using System;

    public partial class LogWriter
    {
        /// <summary>
        /// Writes the message, with its category, as one line to the standard error stream.
        /// </summary>
        public void Write(object message, string category = null)
        {
            Console.Error.WriteLine("{0:o} [{1}] {2}", DateTime.Now, category ?? "General", message);
        }
    }
}

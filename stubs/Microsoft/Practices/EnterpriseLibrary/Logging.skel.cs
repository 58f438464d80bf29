// Stand-in for the maker's Microsoft.Practices.EnterpriseLibrary.Logging types that the project names (members in the files beside).
namespace Microsoft.Practices.EnterpriseLibrary.Logging
{
    using System;
    using System.Collections.Generic;

    public partial class LogWriterFactory
    {
    }

    public static partial class Logger
    {
    }

    public partial class LogWriter
    {
    }
}

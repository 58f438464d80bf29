// Stand-in for the maker's Microsoft.Practices.EnterpriseLibrary.Logging.LogWriterFactory: the members the project calls.
namespace Microsoft.Practices.EnterpriseLibrary.Logging
{
    using System;
    using System.Collections.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Common.Configuration;

    public partial class LogWriterFactory
    {
        public LogWriterFactory()
            : this(new SystemConfigurationSource())
        {
        }

        public LogWriterFactory(IConfigurationSource configurationSource)
        {
            this.ConfigurationSource = configurationSource;
        }

        public IConfigurationSource ConfigurationSource { get; }

        /// <summary>
        /// A log writer; the stand-in's writes to the standard error stream.
        /// </summary>
        public LogWriter Create()
        {
            return new LogWriter();
        }
    }
}

// Stand-in for the maker's Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.ExceptionPolicyFactory: the members the project calls.
namespace Microsoft.Practices.EnterpriseLibrary.ExceptionHandling
{
    using System;
    using System.Collections.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Common.Configuration;

    public partial class ExceptionPolicyFactory
    {
        public ExceptionPolicyFactory()
            : this(new SystemConfigurationSource())
        {
        }

        public ExceptionPolicyFactory(IConfigurationSource configurationSource)
        {
            this.ConfigurationSource = configurationSource;
        }

        public IConfigurationSource ConfigurationSource { get; }

        /// <summary>
        /// An exception manager; the stand-in's logs every exception to the standard error stream.
        /// </summary>
        public ExceptionManager CreateManager()
        {
            return new ExceptionManager();
        }
    }
}

// Stand-in for the maker's Microsoft.Practices.EnterpriseLibrary.Common.Configuration.ConfigurationSourceFactory: the members the project calls.
namespace Microsoft.Practices.EnterpriseLibrary.Common.Configuration
{
    using System;
    using System.Collections.Generic;

    public static partial class ConfigurationSourceFactory
    {
        /// <summary>
        /// The application's configuration file as a configuration source.
        /// </summary>
        public static IConfigurationSource Create()
        {
            return new SystemConfigurationSource();
        }
    }
}

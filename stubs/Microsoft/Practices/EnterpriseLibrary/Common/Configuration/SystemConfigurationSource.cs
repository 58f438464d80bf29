// Stand-in for the maker's Microsoft.Practices.EnterpriseLibrary.Common.Configuration.SystemConfigurationSource: the application's configuration file as a configuration source.
namespace Microsoft.Practices.EnterpriseLibrary.Common.Configuration
{
    using System;

    public partial class SystemConfigurationSource : IConfigurationSource
    {
        public void Dispose()
        {
        }
    }
}

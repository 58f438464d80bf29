// Stand-in for the maker's Microsoft.Practices.EnterpriseLibrary.Common.Configuration types that the project names (members in the files beside).
namespace Microsoft.Practices.EnterpriseLibrary.Common.Configuration
{
    using System;
    using System.Collections.Generic;

    public partial interface IConfigurationSource : IDisposable
    {
    }

    public static partial class ConfigurationSourceFactory
    {
    }
}

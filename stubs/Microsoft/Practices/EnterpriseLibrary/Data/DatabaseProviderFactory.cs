// Stand-in for the maker's Microsoft.Practices.EnterpriseLibrary.Data.DatabaseProviderFactory: makes the
// database of a named connection string of the application's configuration.
namespace Microsoft.Practices.EnterpriseLibrary.Data
{
    using System.Configuration;

    public partial class DatabaseProviderFactory
    {
        public Database Create(string name)
        {
            var setting = ConfigurationManager.ConnectionStrings[name] ?? throw new ConfigurationErrorsException("The connection string " + name + " is not configured.");
            return new Database(setting.ConnectionString);
        }
    }
}

// Stand-in for the maker's Microsoft.Practices.EnterpriseLibrary.Data.DatabaseFactory: the database of a
// connection string of the application's configuration.
namespace Microsoft.Practices.EnterpriseLibrary.Data
{
    public static partial class DatabaseFactory
    {
        public static Database CreateDatabase(string name)
        {
            return new DatabaseProviderFactory().Create(name);
        }
    }
}

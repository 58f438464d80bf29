// Stand-in for the maker's Microsoft.Practices.EnterpriseLibrary.Data.DatabaseFactory: the members the project calls.
namespace Microsoft.Practices.EnterpriseLibrary.Data
{
    using System;
    using System.Collections.Generic;

    public static partial class DatabaseFactory
    {
        public static Database CreateDatabase(string dataBase)
        {
            throw new NotImplementedException();
        }
    }
}

// Stand-in for the maker's Microsoft.Practices.EnterpriseLibrary.Data.DatabaseProviderFactory: the members the project calls.
namespace Microsoft.Practices.EnterpriseLibrary.Data
{
    using System;
    using System.Collections.Generic;

    public partial class DatabaseProviderFactory
    {
        public Database Create(string p0)
        {
            throw new NotImplementedException();
        }
    }
}

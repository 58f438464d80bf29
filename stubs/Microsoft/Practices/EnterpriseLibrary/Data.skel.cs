// Stand-in for the maker's Microsoft.Practices.EnterpriseLibrary.Data types that the project names (skeleton; members in the files beside).
namespace Microsoft.Practices.EnterpriseLibrary.Data
{
    using System;
    using System.Collections.Generic;

    public partial class Database
    {
    }

    public partial class DatabaseProviderFactory
    {
    }

    public static partial class DatabaseFactory
    {
    }
}

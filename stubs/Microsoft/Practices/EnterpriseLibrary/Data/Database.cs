// Stand-in for the maker's Microsoft.Practices.EnterpriseLibrary.Data.Database: the members the project calls.
namespace Microsoft.Practices.EnterpriseLibrary.Data
{
    using System;
    using System.Collections.Generic;

    public partial class Database
    {
        public void AddInParameter(System.Data.Common.DbCommand command, string p1, System.Data.DbType @string)
        {
            throw new NotImplementedException();
        }

        public System.Data.IDataReader ExecuteReader(System.Data.Common.DbCommand command)
        {
            throw new NotImplementedException();
        }

        public System.Data.Common.DbCommand GetStoredProcCommand(string p0)
        {
            throw new NotImplementedException();
        }

        public void SetParameterValue(System.Data.Common.DbCommand command, string parameterName, object value)
        {
            throw new NotImplementedException();
        }
    }
}

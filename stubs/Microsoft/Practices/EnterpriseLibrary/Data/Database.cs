// Stand-in for the maker's Microsoft.Practices.EnterpriseLibrary.Data.Database (Enterprise Library 6 is
// not served at a fitting version): stored procedures over SqlClient, with the connection string it is given.
namespace Microsoft.Practices.EnterpriseLibrary.Data
{
    using System.Data;
    using System.Data.Common;
    using System.Data.SqlClient;

    public partial class Database
    {
        private readonly string connectionString;

        public Database(string connectionString)
        {
            this.connectionString = connectionString;
        }

        public DbCommand GetStoredProcCommand(string storedProcedureName)
        {
            return new SqlCommand(storedProcedureName) { CommandType = CommandType.StoredProcedure };
        }

        public void AddInParameter(DbCommand command, string name, DbType dbType)
        {
            var parameter = command.CreateParameter();
            parameter.ParameterName = name;
            parameter.DbType = dbType;
            parameter.Direction = ParameterDirection.Input;
            command.Parameters.Add(parameter);
        }

        public void SetParameterValue(DbCommand command, string parameterName, object value)
        {
            command.Parameters[parameterName].Value = value ?? System.DBNull.Value;
        }

        /// <summary>
        /// Runs the command on a new connection, which closes with the reader.
        /// </summary>
        public IDataReader ExecuteReader(DbCommand command)
        {
            var connection = new SqlConnection(connectionString);
            connection.Open();
            command.Connection = connection;
            return command.ExecuteReader(CommandBehavior.CloseConnection);
        }
    }
}

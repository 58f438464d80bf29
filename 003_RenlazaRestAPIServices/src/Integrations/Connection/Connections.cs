using System.Configuration;
using Renlaza.Component.Chat.Business;
using Renlaza.Component.Util;
using Renlaza.Rest.API.Services.Integrations.Logs;
using System.Text.RegularExpressions;

/// <summary>
///   Connection
///   .</summary>
namespace Renlaza.Rest.API.Services.Integrations.Connection
{
    /// <summary>
    ///   Class to Connections
    /// </summary>
    public class Connections
    {
        /// <summary>
        /// Configuration
        /// </summary>
        private readonly DbConfigurationInfo configuration;

        /// <summary>
        /// Module of Chat
        /// </summary>
        private ChatFactory module;

        /// <summary>
        /// Gets the module.
        /// </summary>
        /// <value>The module.</value>
        public ChatFactory Module
        {
            get
            {
                // Created on first access and then reused for the life of this Connections
                // instance.
                return this.module ?? (this.module = new ChatFactory(this.configuration, new LogChat()));
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Connections" /> class.
        /// </summary>
        public Connections()
        {
            this.configuration = new DbConfigurationInfo
            {
                ConnectionString = ConfigurationManager.ConnectionStrings["RenlazaConn"].ConnectionString,
                Provider = ConfigurationManager.ConnectionStrings["RenlazaConn"].ProviderName,
                Schema = "dbo",
            };

            // Schema stays "dbo" for every provider except Oracle.
            if (ConfigurationManager.ConnectionStrings["RenlazaConn"].ProviderName == "Oracle.ManagedDataAccess.Client")
            {
                this.configuration.Schema = GetSchemaConnection(configuration.ConnectionString);
            }
        }

        /// <summary>
        /// Gets the Schema Connection
        /// </summary>
        /// <param name="connectionString">connection string to Get count Schema.</param>
        /// <returns>A Value Schema</returns>
        public static string GetSchemaConnection(string connectionString)
        {
            string schema = string.Empty;

            // Matching ignores case and allows no spaces around "=". "Data Source=db;User
            // Id=SALES_01;Password=p" yields "SALES_01". "User Id = SALES_01" matches nothing and
            // yields an empty schema.
            string pattern = "User Id=([A-Za-z0-9_.]+)";
            // Regex.Match throws ArgumentNullException for a null connectionString.
            Match match = Regex.Match(connectionString, pattern, RegexOptions.IgnoreCase);
            if (match.Success)
            {
                schema = match.Groups[1].Value;
            }

            return schema;
        }
    }
}

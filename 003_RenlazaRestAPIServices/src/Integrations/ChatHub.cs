/*
 * Builds the chat hub's database settings and error logger from the RenlazaConn connection string
 * each time an instance is created.
 */
using System.Configuration;
using Renlaza.Component.Chat.Business;
using Renlaza.Component.Util;
using Renlaza.Rest.API.Services.Integrations.Logs;
using Renlaza.Rest.API.Services.Integrations.Connection;

namespace Renlaza.Rest.API.Services.Integrations
{
    /// <summary>
    /// chathub
    /// .</summary>
    public class ChatHub : ChatRenlaza
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ChatHub" /> class.
        /// </summary>
        public ChatHub()
        {
            // Schema starts as dbo so the Oracle check below can overwrite it.
            Configuration = new DbConfigurationInfo
            {
                ConnectionString = ConfigurationManager.ConnectionStrings["RenlazaConn"].ConnectionString,
                Provider = ConfigurationManager.ConnectionStrings["RenlazaConn"].ProviderName,
                Schema = "dbo",
            };
            Logger = new LogChat();

            if (ConfigurationManager.ConnectionStrings["RenlazaConn"].ProviderName == "Oracle.ManagedDataAccess.Client")
            {
                // For Oracle, the schema is the value after "User Id=", e.g. "User Id=APP_USER;"
                // gives APP_USER, or an empty string when no such key matches.
                Configuration.Schema = Connections.GetSchemaConnection(Configuration.ConnectionString);
            }
        }
    }
}

using Renlaza.Component.Chat.Web.Ws;
using Renlaza.Component.Util;
using Renlaza.Rest.API.Services.Integrations.Connection;
using System.Configuration;

namespace Renlaza.Rest.API.Services.Integrations
{
    public class ChatExtend : ChatService
    {
        #region [ Constructores.]
        /// <summary>
        /// Replaces the chat component's default database settings with the application's, so chat
        /// data goes to the application database.
        /// </summary>
        public ChatExtend()
            : base()
        {
            ///Este codigo reemplaza la conexión a la base de datos de datos de configuración, por la de el aplicativo
            DBConfig = new DbConfigurationInfo()
            {
                ConnectionString = ConfigurationManager.ConnectionStrings["RenlazaConn"].ConnectionString,
                Provider = ConfigurationManager.ConnectionStrings["RenlazaConn"].ProviderName,
                Schema = "dbo"
            };

            // Seteando el logger, quien se encarga de capturar excepciones y enviar la traza a la bd.
            Logger = new Logs.LogChat();

            // For the Oracle managed provider the schema comes from the connection string,
            // overriding the "dbo" set above; other providers keep "dbo".
            if (ConfigurationManager.ConnectionStrings["RenlazaConn"].ProviderName == "Oracle.ManagedDataAccess.Client")
            {
                DBConfig.Schema = Connections.GetSchemaConnection(DBConfig.ConnectionString);
            }
        }
        #endregion [ Constructores.]   
    }
}

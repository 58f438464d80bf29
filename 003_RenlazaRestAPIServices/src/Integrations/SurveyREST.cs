/*
 * Sets up the survey service's database settings from the RenlazaConn connection string, then its
 * event logger, when an instance is created.
 */
using System.Web;
using System.Configuration;
using Renlaza.Rest.API.Services.Integrations.Connection;
using Renlaza.Rest.API.Services.Logs;
using Renlaza.Component.Util;
using Renlaza.Component.Survey.Web.Ws;

/// <summary>
/// surveyrest
/// .</summary>
namespace Renlaza.Rest.API.Services.Integrations
{
    /// <summary>
    /// Class SurveyREST.
    /// </summary>
    public class SurveyREST : SurveyService
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SurveyREST" /> class.
        /// </summary>
        public SurveyREST()
        {
            DBConfig = new DbConfigurationInfo
            {
                ConnectionString = ConfigurationManager.ConnectionStrings["RenlazaConn"].ConnectionString,
                Provider = ConfigurationManager.ConnectionStrings["RenlazaConn"].ProviderName,
                Schema = "dbo",
            };

            // With the Oracle managed provider the dbo default is replaced by the user name taken
            // from the connection string, e.g. "User Id=SURVEY_OWNER" gives SURVEY_OWNER.
            if (ConfigurationManager.ConnectionStrings["RenlazaConn"].ProviderName == "Oracle.ManagedDataAccess.Client")
            {
                DBConfig.Schema = Connections.GetSchemaConnection(DBConfig.ConnectionString);
            }

            // Errors are written through SurveyEventLog.
            Logger = new SurveyEventLog();
        }
    }
}

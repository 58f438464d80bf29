using Renlaza.Component.Util;
using Renlaza.Common.Util;
using System;
using System.Web;

namespace Renlaza.Rest.API.Services.Logs
{
    /// <summary>
    /// Writes component errors to the Windows event log; propagate is not used, so the exception is
    /// never rethrown from here.
    /// </summary>
    public class SurveyEventLog : IErrorLog
    {
        /// <summary>
        /// Metodo implementado para que los componentes registren su 
        /// excepciones en el log de eventos de Windows
        /// </summary>
        /// <param name="ex"></param>
        /// <param name="propagate"></param>
        public void OnException(Exception ex, bool propagate = true)
        {
            // WriteEntry needs a Source, so the default Application source of the Application log is used.
            var log = new System.Diagnostics.EventLog("Application");
            log.Source = "Application";

            log.WriteEntry(ex.Message);
        }
    }
}

using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Renlaza.ASMS.Business;
using Renlaza.Common.Entities;
using Renlaza.Common.Settings;

namespace Renlaza.ASMS.Console
{
    public partial class index : System.Web.UI.Page
    {
        #region Properties

        /// <summary>
        /// Url del Configurador
        /// </summary>
        protected string CONSOLE_CONFIG_URL
        {
            get
            {
                // Each property resolves the setting service again on every read, so the page sees
                // the current stored value instead of one cached at startup.
                return Factory.Resolve<ISetting>().GetValue<string>("AdministratorURL", ApplicationCode.ASSWEB, null);
            }
        }

        /// <summary>
        /// Url del API
        /// </summary>
        protected string API_URL
        {
            get
            {
                return Factory.Resolve<ISetting>().GetValue<string>("APIUrl", ApplicationCode.ASSWEB, null);
            }
        }

        /// <summary>
        /// Url de encuestas
        /// </summary>
        protected string SURVEY_URL
        {
            get
            {
                return Factory.Resolve<ISetting>().GetValue<string>("SurveyUrl", ApplicationCode.ASSWEB, null);
            }
        }


        /// <summary>
        /// Obtiene la url que carga el Dashboard de detalle de servicios
        /// </summary>
        protected string SERVICE_DETAIL_URL
        {
            get
            {
                // The dashboard URLs are read under the API application code and not ASSWEB like
                // the other addresses, and they pass no default argument.
                return Factory.Resolve<ISetting>().GetValue<string>("ServiceDetailURL", ApplicationCode.API);
            }
        }

        /// <summary>
        /// Obtiene la url que carga el Dashboard de detalle de SLA
        /// </summary>
        protected string SLA_DETAIL_URL
        {
            get
            {
                return Factory.Resolve<ISetting>().GetValue<string>("SLADetailURL", ApplicationCode.API);
            }
        }

        /// <summary>
        /// Raw query or form value; it is null when the page is requested without typeLoadApp.
        /// </summary>
        protected string TYPE_LOAD_APP
        {
            get
            {
                return Request["typeLoadApp"];
            }
        }

        #endregion
    }
}

// Stand-in for the maker's Renlaza.Component.Survey.Web.Ws.SurveyService: the survey component's web service, whose database settings and error log a host may replace.
namespace Renlaza.Component.Survey.Web.Ws
{
    using System;
    using Renlaza.Component.Util;

    public partial class SurveyService
    {
        /// <summary>
        /// The database the survey data is kept in.
        /// </summary>
        protected DbConfigurationInfo DBConfig { get; set; }

        /// <summary>
        /// Where the service reports its errors.
        /// </summary>
        protected IErrorLog Logger { get; set; }
    }
}

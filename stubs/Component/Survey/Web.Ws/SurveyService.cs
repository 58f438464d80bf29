// Stand-in for the maker's Renlaza.Component.Survey.Web.Ws.SurveyService: the survey component's web service, whose database settings and error log a host may replace.
namespace Renlaza.Component.Survey.Web.Ws
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Net;
    using System.ServiceModel;
    using System.ServiceModel.Web;
    using Renlaza.ASMS.Business;
    using Renlaza.Component.Survey.Entities;
    using Renlaza.Component.Util;
    using Renlaza.Stubs;

    /// <summary>
    /// What the survey component serves: the surveys and their answers.
    /// </summary>
    [ServiceContract]
    public interface ISurveyService
    {
        /// <summary>
        /// The surveys, each answered when someone it was sent to answered it.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "", ResponseFormat = WebMessageFormat.Json)]
        List<SurveyInfo> GetSurveys();

        /// <summary>
        /// The sendings of the survey: to whom, about what, with which token, and whether answered.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "{id}/answers", ResponseFormat = WebMessageFormat.Json)]
        List<SurveyRespondent> GetAnswers(string id);
    }

    public partial class SurveyService : ISurveyService
    {
        /// <summary>
        /// The database the survey data is kept in.
        /// </summary>
        protected DbConfigurationInfo DBConfig { get; set; }

        /// <summary>
        /// Where the service reports its errors.
        /// </summary>
        protected IErrorLog Logger { get; set; }

        /// <inheritdoc/>
        public List<SurveyInfo> GetSurveys()
        {
            return Logger.Logged(() =>
            {
                var answered = new HashSet<int>(Store.Table<SurveyRespondent>().Where(x => x.IsAnswered).Select(x => x.SurveyId));
                return Store.Table<SurveyInfo>().OrderBy(x => x.Id).Select(x => new SurveyInfo
                {
                    EndDate = x.EndDate,
                    Id = x.Id,
                    IsAnswered = x.IsAnswered || answered.Contains(x.Id),
                    Name = x.Name,
                    StatusCode = x.StatusCode
                }).ToList();
            });
        }

        /// <inheritdoc/>
        public List<SurveyRespondent> GetAnswers(string id)
        {
            int surveyId;
            if (!int.TryParse(id, NumberStyles.Integer, CultureInfo.InvariantCulture, out surveyId) || Store.Find<SurveyInfo>(surveyId) == null)
            {
                throw new WebFaultException<string>("InvalidSurveyId", HttpStatusCode.BadRequest);
            }

            return Logger.Logged(() => Store.Table<SurveyRespondent>().Where(x => x.SurveyId == surveyId).OrderBy(x => x.Id).ToList());
        }
    }
}

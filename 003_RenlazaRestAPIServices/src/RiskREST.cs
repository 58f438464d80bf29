/*
 * Exposes two authenticated risk endpoints, each turning its string argument into a command
 * request, sending it through the inherited Send and returning the reply. Any exception, including
 * a failed parse or validation, goes to WebServiceBase.HandleException with a failure key and
 * method name, and the response then stays null unless that handler throws.
 */
namespace Renlaza.Rest.API.Services
{
    using System;
    using Renlaza.Common.Util;
    using Renlaza.Application.Services.Risk;
    using static Renlaza.Application.Services.Utils.Generic;
    using Renlaza.Rest.API.Infraestructure;

    public class RiskREST : AuthenticatedWebServiceBase, IRiskREST
    {
        #region Methods

        /// <summary>
        /// Retrieves a list of status risk
        /// </summary>
        /// <param name="language">Language</param>
        /// <returns>List of Risk status</returns>
        public GetListCommand.Response GetList(string language)
        {
            GetListCommand.Response response = null;

            try
            {
                // A null or empty language falls back to "ESP" before parsing, so the enum parse
                // always gets a value.
                if (string.IsNullOrEmpty(language))
                {
                    language = "ESP";
                }

                // A value that names no Language member makes ParseEnum throw, reported under
                // "Language" and caught below.
                var request = new GetListCommand.Request()
                {
                    Language = Validator.ParseEnum<Language>(language, "Language"),
                };

                response = this.Send(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureGetList", "RiskREST", "GetList");
            }

            return response;
        }

        /// <summary>
        /// Performs the request to the back to GetRiskQuestions method
        /// </summary>
        /// <param name="id">template id</param>
        /// <returns>Questions response</returns>
        public GetRiskQuestionsCommand.Response GetQuestions(string id)
        {
            GetRiskQuestionsCommand.Response response = null;

            try
            {
                // The id must be non-empty and parse as an int; zero and negative values pass
                // through unchecked.
                Validator.NotEmpty(id, "id");

                var request = new Application.Services.Risk.GetRiskQuestionsCommand.Request()
                {
                    Id = Validator.Parse<int>(id, "id"),
                };

                response = this.Send(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureGetRisk", "RiskREST", "GetRisk");
            }

            return response;
        }

        #endregion Methods
    }
}

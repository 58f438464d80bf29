/*
 * Carries out the current client user's operations: the search-all permission, additional fields
 * across projects, detail, license types, news, projects, surveys, profile update and password
 * change. Each method builds a command request, sends it with Send and maps the reply with
 * ConvertUSDK or inline projections. Projects are requested with the Client console type in both
 * GetAdditionalsFields and GetProjects. Results are initialised before the try block, so a handled
 * failure returns false, null, an empty list or a partly filled one, depending on the method.
 */
namespace Renlaza.Rest.API.Services.ClientServiceLayer
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Renlaza.Application.Services.AdditionalFields;
    using Renlaza.Application.Services.Entities;
    using Renlaza.Application.Services.Entities.USDK;
    using Renlaza.Application.Services.Item;
    using Renlaza.Application.Services.Project;
    using Renlaza.Application.Services.User;
    using Renlaza.Application.Services.Utils;
    using Renlaza.ASMS.Entities;
    using Renlaza.Common.Entities;
    using Renlaza.Common.Util;
    using Renlaza.Rest.API.Infraestructure;
    using Renlaza.Rest.API.Services.ClientServiceLayer.Entities;
    using Renlaza.Rest.API.Services.ClientServiceLayer.Interfaces;
    using Renlaza.Rest.API.Services.ClientServiceLayer.Utils;
    using SurveyInfo = Renlaza.Rest.API.Services.ClientServiceLayer.Entities.SurveyInfo;
    using Date = Renlaza.Rest.API.Services.ClientServiceLayer.Utils.Date;
    using FieldInfo = Renlaza.Application.Services.Entities.FieldInfo;
    using GetSurveysCommand = Renlaza.Application.Services.User.GetSurveysCommand;
    using UpdateCommand = Renlaza.Application.Services.User.UpdateCommand;

    /// <summary>
    /// Implementation of User
    /// </summary>
    public class User : AuthenticatedWebServiceBase, IUser
    {
        /// <inheritdoc/>
        public bool CanSearchAllCase()
        {
            CanSearchAllCaseCommand.Response response = new CanSearchAllCaseCommand.Response();

            try
            {
                // The response type is inferred from the variable, unlike the explicit generic
                // calls elsewhere in this class.
                response = this.Send(new CanSearchAllCaseCommand.Request());
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureSearchAllCase", "USDKUserREST", "CanSearchAllCase");
            }

            return response.Result;
        }

        /// <inheritdoc/>
        public List<AdditionalFieldInfo> GetAdditionalsFields()
        {
            List<AdditionalFieldInfo> response = new List<AdditionalFieldInfo>();
            // Serves as an accumulator across all projects; its Data list is created only once
            // projects are found.
            GetAdditionalsFieldsByUserCommand.Response fields = new GetAdditionalsFieldsByUserCommand.Response();

            try
            {
                GetProjectsCommand.Response projects = null;
                GetProjectsCommand.Request projectRequest = new GetProjectsCommand.Request();
                // Asks only for the projects of the Client console, matching GetProjects.
                projectRequest._ConsoleType = RenlazaConsoleType.Client;
                projects = this.Send<GetProjectsCommand.Response>(projectRequest);

                if (projects.Count > 0)
                {
                    // When there are no projects, Data is not created and Count keeps the new
                    // Response's value, so the Count check below decides whether conversion runs.
                    fields.Data = new List<FieldInfo>();

                    foreach (GetProjectsCommand.Project proj in projects.Data)
                    {
                        GetAdditionalsFieldsByUserCommand.Request request = new GetAdditionalsFieldsByUserCommand.Request();
                        request.ProjectId = proj.Id;

                        // One Send per project, with each project's fields appended. Count is
                        // reset to the running total each pass, so projects with 2, 0 and 4 fields
                        // end with Count 6.
                        fields.Data.AddRange(this.Send<GetAdditionalsFieldsByUserCommand.Response>(request).Data);
                        fields.Count = fields.Data.Count;
                    }
                }

                if (fields.Count > 0)
                {
                    // Converts the collected field data into AdditionalFieldInfo items only when
                    // something was gathered.
                    response = ConvertUSDK.ParseAditionals(fields.Data);
                }
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureGetAdditionalFields", "USDKUserREST", "GetAdditionalFields");
            }

            return response;
        }

        /// <inheritdoc/>
        public GetDetailCommand.Response GetDetail(string id)
        {
            GetDetailCommand.Response response = null;

            try
            {
                GetDetailCommand.Request request = new GetDetailCommand.Request();

                // The id is optional; when it is empty the request is sent with Id unset.
                if (!string.IsNullOrEmpty(id))
                {
                    request.Id = Validator.Parse<int>(id, "id");
                }

                response = this.Send<GetDetailCommand.Response>(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureGetDetail", "USDKUserREST", "GetDetail");
            }

            // Null when the call failed and HandleException returned.
            return response;
        }

        /// <inheritdoc/>
        public GetTypesCommand.Response GetLicensesTypes()
        {
            GetTypesCommand.Response response = null;

            try
            {
                // License types are requested for the Client console only.
                GetTypesCommand.Request request = new GetTypesCommand.Request()
                {
                    Console = RenlazaConsoleType.Client,
                };

                response = this.Send<GetTypesCommand.Response>(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureGetLicensesTypes", "USDKUserREST", "GetLicensesTypes");
            }

            return response;
        }

        /// <inheritdoc/>
        public List<News> GetNews(string id)
        {
            GetActiveNewsCommand.Response response = null;
            List<News> newList = new List<News>();

            try
            {
                Validator.NotEmpty(id, "id");
                GetActiveNewsCommand.Request request = new GetActiveNewsCommand.Request();
                // Must be a non-empty integer string; both checks throw before any request is
                // sent.
                request.UserId = Validator.Parse<int>(id, "id");
                // An empty filter is sent explicitly.
                request.Filter = string.Empty;

                response = this.Send<GetActiveNewsCommand.Response>(request);

                if (response.Count > 0)
                {
                    foreach (GetActiveNewsCommand.NewsInfo news in response.Data)
                    {
                        newList.Add(new News()
                        {
                            Body = news.Body,
                            Id = news.Id,
                            NewsDate = Date.LongToDateTime(news.NewsDate),
                            Order = news.Order.Value,
                            ProjectId = news.ProjectId,
                            PublishDate = Date.LongToDateTime(news.PublishDate),
                            Subtitle = news.Subtitle,
                            Title = news.Title,
                            CodUser = news.UserId,
                            Visible = news.Visible,
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureGetNews", "USDKUserREST", "GetNews");
            }

            // Items mapped before a failure stay in the returned list.
            return newList;
        }

        /// <inheritdoc/>
        public List<ComboElement> GetProjects()
        {
            GetProjectsCommand.Response projects = null;
            List<ComboElement> list = new List<ComboElement>();

            try
            {
                GetProjectsCommand.Request request = new GetProjectsCommand.Request();
                request._ConsoleType = RenlazaConsoleType.Client;
                projects = this.Send<GetProjectsCommand.Response>(request);

                if (projects.Count > 0)
                {
                    foreach (GetProjectsCommand.Project proj in projects.Data)
                    {
                        ComboElement item = new ComboElement()
                        {
                            Description = proj.Description,
                            Id = proj.Id,
                            Name = proj.Name
                        };
                        list.Add(item);
                    }
                }
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureGetProjects", "USDKUserREST", "GetProjects");
            }

            return list;
        }

        /// <inheritdoc/>
        public ListData<SurveyInfo> GetSurveys(string id)
        {
            ListData<SurveyInfo> surveyList = new ListData<SurveyInfo>();
            GetSurveysCommand.Response response = null;

            try
            {
                GetSurveysCommand.Request request = new GetSurveysCommand.Request()
                {
                    Id = Validator.Parse<int>(id, "id"),
                };
                response = this.Send<GetSurveysCommand.Response>(request);

                surveyList.Data = response.Data.Select(x => new SurveyInfo()
                {
                    ComposedItemId = x.IdByProject,
                    ConceptItemId = x.ConceptItemId,
                    EndDate = x.EndDate,
                    Id = x.Id,
                    IdByProject = x.IdByProject,
                    ItemType = x.ItemType,
                    ItemTypeId = x.ItemTypeId,
                    Name = x.Name,
                    StatusName = x.StatusName,
                    Token = x.Token,
                }).ToList();
                // Count comes from the reply rather than from the mapped list, so it can differ
                // from Data.Count if the service reports a total.
                surveyList.Count = response.Count;
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureGetSurveys", "USDKUserREST", "GetSurveys");
            }

            return surveyList;
        }

        /// <inheritdoc/>
        public bool Update(string id, GenericItem dataElements)
        {
            // Starts as false, so a handled failure returns false.
            UpdateCommand.Response response = new UpdateCommand.Response() { Result = false };

            try
            {
                Validator.NotEmpty(id, "id");
                Validator.NotNull(dataElements, "dataElements");
                UpdateCommand.Request request = null;
                // Builds the request from the generic item. Name and UserName are checked
                // afterwards because they are read from the converted request.
                request = ConvertUSDK.ConstructRequestUpdateUser(dataElements);
                if (string.IsNullOrEmpty(request.Name))
                {
                    throw new ArgumentException("NameIsRequired");
                }

                if (string.IsNullOrEmpty(request.UserName))
                {
                    throw new ArgumentException("UserNameIsRequired");
                }

                // Assigned after conversion, so the id argument replaces any Id the conversion
                // set.
                request.Id = Validator.Parse<int>(id, "id");
                request._RegisterType = RenlazaType.User;
                request.ConsoleType = "Client";
                request.Concept = Renlaza.Application.Services.Utils.Generic.RelatedType.UserApplicant;
                request.ListAdditionalField = ConvertUSDK.ParseGetAditionals(dataElements.Additionals);
                // Keeps the first field of each project, giving one entry per distinct ProjectId
                // in grouping order. Fields with ProjectId 4, 4, 7 give entries for 4 and 7.
                List<FieldData> additionals = request.ListAdditionalField.GroupBy(a => a.ProjectId).Select(b => b.First()).ToList();
                // Sized to the number of distinct projects. The loop fills it by index, reading
                // ProjectId.Value, so every field must carry a project id.
                request.Projects = new int[additionals.Count];
                int i = 0;
                foreach (FieldData item in additionals)
                {
                    request.Projects[i] = item.ProjectId.Value;
                    i++;
                }

                response = this.Send(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureUpdateUser", "USDKUserREST", "UpdateUser");
            }

            return response.Result;
        }

        /// <inheritdoc/>
        public bool UpdatePassword(List<ComboStringElement> data)
        {
            // A handled failure returns this false result.
            UpdatePasswordCommand.Response response = new UpdatePasswordCommand.Response()
            {
                Result = false
            };

            try
            {
                Validator.NotNull(data, "data");
                UpdatePasswordCommand.Request request = null;
                // The password request is built entirely from the ComboStringElement list; only a
                // null list is rejected here.
                request = ConvertUSDK.ConstructRequestPassword(data);
                response = this.Send<UpdatePasswordCommand.Response>(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureUpdatePassword", "USDKUserREST", "UpdatePassword");
            }

            return response.Result;
        }
    }
}

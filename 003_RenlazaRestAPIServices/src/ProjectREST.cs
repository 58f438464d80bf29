namespace Renlaza.Rest.API.Services
{
    using System;
    using Renlaza.Application.Services.Interface;
    using Renlaza.Application.Services.Metric;
    using Renlaza.Application.Services.Project;
    using Renlaza.Rest.API.Infraestructure;
    using Renlaza.ASDK.Entities;
    using Renlaza.ASMS.Entities;
    using Renlaza.Common.Entities;
    using Renlaza.Common.Util;

    public class ProjectREST : AuthenticatedWebServiceBase, IProjectREST
    {
        #region GetNews

        /// <summary>
        /// Gets recently published articles
        /// </summary>
        /// <param name="id">Project id</param>
        /// <param name="active">Indicate if recent articles is active or not</param>
        /// <param name="filter">Filter for the recent articles</param>
        /// <returns>Articles</returns>
        public GetActiveNewsCommand.Response GetActiveNews(string id, string active, string filter)
        {
            // Stays null unless Send runs; if any step throws, HandleException receives the error,
            // and if it returns normally this method returns null.
            GetActiveNewsCommand.Response response = null;

            try
            {
                Validator.NotEmpty(id, "id");

                // Leaving active out or sending it empty defaults it to true, so only active news
                // comes back unless the caller asks otherwise.
                if (string.IsNullOrEmpty(active))
                {
                    active = "true";
                }

                GetActiveNewsCommand.Request request = new GetActiveNewsCommand.Request();
                // Validator.Parse rejects non-numeric text. This method has no positive-id check,
                // so 0 or a negative id is passed on to the handler.
                request.Id = Validator.Parse<int>(id, "id");
                request.Active = Validator.Parse<bool>(active, "active");
                // A null or empty filter is sent as string.Empty, so the handler always receives a
                // non-null string.
                if (!string.IsNullOrEmpty(filter))
                {
                    request.Filter = filter;
                }
                else
                {
                    request.Filter = string.Empty;
                }

                // Send dispatches the request through the base class; the handler is resolved from
                // the request type.
                response = this.Send(request);
            }
            catch (Exception ex)
            {
                // All validation and dispatch failures end up here under one failure key, so
                // callers cannot tell a bad parameter from a handler error by that key alone.
                WebServiceBase.HandleException(ex, "FailureGetActiveNews", "ProjectREST", "GetActiveNews");
            }

            return response;
        }

        #endregion GetNews

        #region GetArticles

        /// <summary>
        /// Gets a paged list of articles
        /// </summary>
        /// <param name="id">Project id</param>
        /// <param name="request">Object that contains all the object request</param>
        /// <returns>A paged list of articles</returns>
        public ListArticlesCommand.Response GetArticles(string id, ListArticlesCommand.Request request)
        {
            // Stays null if anything throws before or inside Send.
            ListArticlesCommand.Response response = null;

            try
            {
                // The body object must be present because its Privacy and Filter are read below;
                // the route id then overwrites request.Id.
                Validator.NotNull(request, "request");
                Validator.NotEmpty(id, "id");

                request.Id = Validator.Parse<int>(id, "id");
                // Project ids must be positive; "0" and "-3" parse but are rejected here.
                if (request.Id <= 0)
                {
                    throw new ArgumentException("InvalidProjectId");
                }

                // The check runs on Privacy, but the switch reads _Privacy. How one is derived
                // from the other is not shown here.
                Validator.NotEmpty(request.Privacy, "privacy");
                // Matching is exact and case-sensitive: "PUBLIC" becomes 1, "PRIVATE" becomes 0,
                // and anything else, including "public", throws.
                switch (request._Privacy)
                {
                    case "PUBLIC":
                        request.PrivacyId = 1; // 1 = Publico
                        break;
                    case "PRIVATE":
                        request.PrivacyId = 0; // 0 = Privado
                        break;
                    default:
                        throw new ArgumentException("InvalidPrivacy");
                }

                Validator.NotEmpty(request.Filter, "filter");
                // Only these three filter keys reach Send. Any other value throws before dispatch,
                // so response stays null.
                switch (request._Filter)
                {
                    case "MOSTVISITEDBYPROJECT":
                    case "QUALIFIEDBYPROJECT":
                    case "LASTADDEDBYPROJECT":
                        response = this.Send(request);
                        break;
                    default:
                        throw new ArgumentException("InvalidFilter");
                }
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureGetArticles", "ProjectREST", "GetArticles");
            }

            return response;
        }



        #endregion GetArticles

        #region GetCis

        /// <summary>
        /// Get data of CIS that can be asociated to a request
        /// </summary>
        /// <param name="id">Project identificator</param>
        /// <param name="itemType">Category type Interfaz like: Incident, request change, problem, planning, affected area, cost center and field group</param>
        /// <param name="serviceId">Id of service</param>
        /// <param name="application">Code of aplication To try</param>
        /// <param name="criteria">Search criteria</param>
        /// <returns>List of CIS that can be asociated to a request that will have the following data Id and Name of CI</returns>
        public GetCisCommand.Response GetCis(string id, string itemType, string serviceId, string application, string criteria)
        {
            // Stays null if a required argument is missing or invalid.
            GetCisCommand.Response response = null;

            try
            {
                Validator.NotEmpty(id, "id");
                // application and itemType are required here. serviceId and criteria are optional.
                Validator.NotEmpty(application, "application");
                Validator.NotEmpty(itemType, "itemType");

                var request = new GetCisCommand.Request();
                request.Id = Validator.Parse<int>(id, "id");
                if (request.Id <= 0)
                {
                    throw new ArgumentException("InvalidProjectId");
                }

                // ParseEnum may accept a numeric string that names no member, so EnumDefined
                // closes that gap; "999" would fail here.
                request.ItemType = Validator.ParseEnum<RenlazaType>(itemType, "itemType");
                Validator.EnumDefined<RenlazaType>(request.ItemType, "itemType");

                // Same two-step check for the application code: parse first, then require a
                // defined member.
                request.Application = Validator.ParseEnum<ApplicationCode>(application, "application");
                Validator.EnumDefined<ApplicationCode>(request.Application, "application");

                // ServiceId is set only when serviceId is given, so an absent value leaves the
                // request default.
                if (!string.IsNullOrEmpty(serviceId))
                {
                    request.ServiceId = Validator.Parse<int>(serviceId, "serviceId");
                }

                // Criteria is never null when sent, so an absent search term is sent as an empty
                // string.
                if (string.IsNullOrEmpty(criteria))
                {
                    request.Criteria = string.Empty;
                }
                else
                {
                    request.Criteria = criteria;
                }

                response = this.Send(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureGetCis", "ProjectREST", "GetCis");
            }

            return response;
        }

        #endregion GetCis

        #region GetClients

        /// <summary>
        /// Get client for the request form
        /// </summary>
        /// <param name="id">Data for get project</param>
        /// <param name="itemType">Type of itemType real</param>
        /// <param name="companyId">Company id</param>
        /// <param name="serviceId">Service id</param>
        /// <param name="application">Accces application</param>
        /// <param name="criteria">Search criteria</param>
        /// <returns>List of clients assigned to the current form</returns>
        public GetClientsCommand.Response GetClients(string id, string itemType, string companyId, string serviceId, string application, string criteria)
        {
            // Stays null on any failure before or during dispatch.
            GetClientsCommand.Response response = null;

            try
            {
                // application is accepted as a parameter, but this method never parses it;
                // Application is assigned only below.
                Validator.NotEmpty(id, "id");
                Validator.NotEmpty(itemType, "itemType");

                var request = new GetClientsCommand.Request();
                request.Id = Validator.Parse<int>(id, "id");
                if (request.Id <= 0)
                {
                    throw new ArgumentException("InvalidProjectId");
                }

                // Unlike GetCis, no EnumDefined check follows, so a numeric itemType outside the
                // enum is passed through.
                request.ItemType = Validator.ParseEnum<RenlazaType>(itemType, "itemType");

                if (!string.IsNullOrEmpty(companyId))
                {
                    request.CompanyId = Validator.Parse<int>(companyId, "companyId");
                }

                if (!string.IsNullOrEmpty(serviceId))
                {
                    request.ServiceId = Validator.Parse<int>(serviceId, "serviceId");
                }

                if (string.IsNullOrEmpty(criteria))
                {
                    request.Criteria = string.Empty;
                }
                else
                {
                    request.Criteria = criteria;
                }

                // When a company or a service narrows the search, Application is forced to the
                // client-web code whatever the caller sent. Otherwise it keeps the request
                // default.
                if (request.CompanyId != null || request.ServiceId != null)
                {
                    request.Application = ApplicationCode.Renlaza_ASAP_CLIENTE_WEB;
                }

                response = this.Send(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureGetClients", "ProjectREST", "GetClients");
            }

            return response;
        }

        #endregion GetClients

        #region GetCompanies

        /// <summary>
        /// Get all companies for calls form
        /// </summary>
        /// <param name="id">ProjectId</param>
        /// <param name="itemType">Class type for GetCompanies</param>
        /// <param name="clientId">Client id</param>
        /// <param name="serviceId">Service id</param>
        /// <param name="application">Access application</param>
        /// <param name="criteria">Search criteria</param>
        /// <returns>List of companies assigned to the current form</returns>
        public GetCompaniesCommand.Response GetCompanies(string id, string itemType, string clientId, string serviceId, string application, string criteria)
        {
            // Stays null on any failure before or during dispatch.
            GetCompaniesCommand.Response response = null;

            try
            {
                Validator.NotEmpty(id, "id");
                Validator.NotEmpty(itemType, "itemType");

                var request = new GetCompaniesCommand.Request();
                request.Id = Validator.Parse<int>(id, "id");
                if (request.Id <= 0)
                {
                    throw new ArgumentException("InvalidProjectId");
                }

                // No EnumDefined check follows, so a numeric itemType outside the enum is not
                // rejected here.
                request.ItemType = Validator.ParseEnum<RenlazaType>(itemType, "itemType");

                if (!string.IsNullOrEmpty(clientId))
                {
                    request.ClientId = Validator.Parse<int>(clientId, "clientId");
                }

                if (!string.IsNullOrEmpty(serviceId))
                {
                    request.ServiceId = Validator.Parse<int>(serviceId, "serviceId");
                }

                if (string.IsNullOrEmpty(criteria))
                {
                    request.Criteria = string.Empty;
                }
                else
                {
                    request.Criteria = criteria;
                }

                // Mirrors GetClients: a client or service filter forces the client-web application
                // code; otherwise the request default is kept.
                if (request.ClientId != null || request.ServiceId != null)
                {
                    request.Application = ApplicationCode.Renlaza_ASAP_CLIENTE_WEB;
                }

                response = this.Send(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureGetCompanies", "ProjectREST", "GetCompanies");
            }

            return response;
        }

        #endregion GetCompanies

        #region GetCostCenters

        /// <summary>
        /// Gets the list of active cost centers
        /// </summary>
        /// <param name="id">Project id</param>
        /// <param name="costCenterType">Cost Center type</param>
        /// <returns>A list of cost centers</returns>
        public GetCostCentersCommand.Response GetCostCenters(string id, string costCenterType)
        {
            // Stays null on any failure.
            GetCostCentersCommand.Response response = null;

            try
            {
                Validator.NotEmpty(id, "id");
                Validator.NotEmpty(costCenterType, "costCenterType");

                var request = new GetCostCentersCommand.Request();
                // This method has no positive-id check; any integer passes.
                request.Id = Validator.Parse<int>(id, "id");
                // Parse and then require a defined member, so a numeric value outside
                // CostCenterType is rejected.
                request.CostCenterType = Validator.ParseEnum<CostCenterType>(costCenterType, "costCenterType");
                Validator.EnumDefined<CostCenterType>(request.CostCenterType, "costCenterType");

                response = this.Send(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureGetCostCenters", "ProjectREST", "GetCostCenters");
            }

            return response;
        }

        #endregion GetCostCenters

        #region GetCostModels

        /// <summary>
        /// Get the models association with a request entity
        /// </summary>
        /// <param name="id">Identificator of project</param>
        /// <param name="costModelType">Type of cost model</param>
        /// <returns>List of cost models</returns>
        public ListCostModelCommand.Response GetCostModels(string id, string costModelType)
        {
            ListCostModelCommand.Response response = null;

            try
            {
                Validator.NotEmpty(id, "id");
                // Errors report the parameter as "costModel", not "costModelType".
                Validator.NotEmpty(costModelType, "costModel");

                var request = new ListCostModelCommand.Request();
                request.Id = Validator.Parse<int>(id, "id");
                request.CostModelType = Validator.ParseEnum<CostModelType>(costModelType, "costModel");
                Validator.EnumDefined<CostModelType>(request.CostModelType, "costModel");

                response = this.Send(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureGetCostModels", "ProjectREST", "GetCostModels");
            }

            return response;
        }

        #endregion GetCostModels

        #region GetData

        /// <summary>
        /// Get list of elements to show in interface
        /// </summary>
        /// <param name="id">Project identificator</param>
        /// <param name="request">Object Request</param>
        /// <returns>List of items inside of request</returns>
        public GetDataListCommand.Response GetDataList(string id, GetDataListCommand.Request request)
        {
            // Stays null on any failure.
            GetDataListCommand.Response response = null;

            try
            {
                Validator.NotEmpty(id, "id");

                // A missing body is rejected with its own message, not through Validator.NotNull.
                if (request == null)
                {
                    throw new ArgumentException("RequestNeedsSomeArguments");
                }

                // The string fields are checked first; the typed _ConsoleType and _RegisterType
                // are then filled from them before the full request validation.
                Validator.NotEmpty(request.ConsoleType, "ConsoleType");
                Validator.NotEmpty(request.RegisterType, "registerType");

                request.Id = Validator.Parse<int>(id, "id");
                request._ConsoleType = Validator.ParseEnum<RenlazaConsoleType>(request.ConsoleType, "ConsoleType");
                request._RegisterType = Validator.ParseEnum<RenlazaType>(request.RegisterType, "registerType");
                // Runs after the typed fields are set, so any rules Validate checks on them see
                // the parsed values.
                Validator.Validate<GetDataListCommand.Request>(request);

                response = this.Send(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureGetData", "ProjectREST", "GetData");
            }

            return response;
        }

        #endregion GetData

        #region GetFolders

        /// <summary>
        /// Get the list of folders by project id
        /// </summary>
        /// <param name="id">Project Id</param>
        /// <param name="itemType">Item type ej. actionsonunit</param>
        /// <returns>List of folders</returns>
        public GetFoldersCommand.Response GetFolders(string id, string itemType = null)
        {
            GetFoldersCommand.Response response = null;

            try
            {
                Validator.NotEmpty(id, "id");
                // itemType is optional and is passed through unparsed; null is sent as null.
                var request = new GetFoldersCommand.Request()
                {
                    Id = Validator.Parse<int>(id, "id"),
                    ItemType = itemType
                };

                response = this.Send(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureGetFolders", "ProjectREST", "GetFolders");
            }

            return response;
        }

        #endregion GetFolders

        #region GetGroups

        /// <summary>
        /// Get group for the request form
        /// </summary>
        /// <param name="id">Data for get project</param>
        /// <param name="criteria">Search criteria</param>
        /// <returns>List of groups assigned to the current form</returns>
        public GetGroupsCommand.Response GetGroups(string id, string criteria)
        {
            GetGroupsCommand.Response response = null;

            try
            {
                Validator.NotEmpty(id, "id");
                // Criteria is passed as given, possibly null; Validate decides whether that is
                // acceptable.
                var request = new GetGroupsCommand.Request { Criteria = criteria, Id = Validator.Parse<int>(id, "id") };
                Validator.Validate(request);

                response = this.Send(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureGetGroups", "ProjectREST", "GetGroups");
            }

            return response;
        }

        #endregion GetGroups

        #region GetInterfaceField

        /// <summary>
        /// Get the items to show in the field
        /// </summary>
        /// <param name="id">Project identificator</param>
        /// <param name="type">if is a client of agent</param>
        /// <param name="consoleType">Console type</param>
        /// <param name="statusId">Status id</param>
        /// <returns>All items inside the interface of request</returns>
        public GetInterfacesCommand.Response GetInterfaceField(string id, string type, string consoleType, string statusId)
        {
            GetInterfacesCommand.Response response = null;

            try
            {
                // type is checked first because ToUpper below would throw on null.
                Validator.NotEmpty(type, "type");

                // "AUTHOR" in any case is treated as an alias for "Client" before enum parsing;
                // "author" also maps.
                if (type.ToUpper().Equals("AUTHOR"))
                {
                    type = "Client";
                }

                Validator.NotEmpty(id, "id");
                Validator.NotEmpty(consoleType, "ConsoleType");

                var request = new GetInterfacesCommand.Request();
                request.ItemType = Validator.ParseEnum<RenlazaType>(type, "type");
                request.ProjectId = Validator.Parse<int>(id, "id");
                request._ConsoleType = Validator.ParseEnum<RenlazaConsoleType>(consoleType, "ConsoleType");

                // A missing status is sent as state 0.
                if (string.IsNullOrEmpty(statusId))
                {
                    request.StateId = 0;
                }
                else
                {
                    request.StateId = Validator.Parse<int>(statusId, "stateId");
                }

                // Only incident, work order, their template types and the author (Client) are
                // served. A type that parses but is not listed throws InvalidItemType.
                switch (request.ItemType)
                {
                    case RenlazaType.Client:
                    case RenlazaType.Incident:
                    case RenlazaType.Workorder:
                    case RenlazaType.PlantillaIncidente:
                    case RenlazaType.PlantillaRequerimiento:
                        response = this.Send(request);
                        break;
                    default:
                        throw new ArgumentException("InvalidItemType");
                }
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureGetInterfaceField", "ProjectREST", "GetInterfaceField");
            }

            return response;
        }

        #endregion GetInterfaceField

        #region GetProviders

        /// <summary>
        /// Get provider for the request form
        /// </summary>
        /// <param name="id">Project Id</param>
        /// <param name="criteria">Search criteria</param>
        /// <returns>List of providers assigned to the current form</returns>
        public GetProvidersCommand.Response GetProviders(string id, string criteria)
        {
            GetProvidersCommand.Response response = null;

            try
            {
                Validator.NotEmpty(id, "id");

                // A missing criteria becomes an empty string before it is copied into the request.
                if (string.IsNullOrEmpty(criteria))
                {
                    criteria = string.Empty;
                }
                
                var request = new GetProvidersCommand.Request();
                request.Id = Validator.Parse<int>(id, "id");
                request.Criteria = criteria;

                // The id is checked after the request is built, but before Send, so a non-positive
                // id still never dispatches.
                if (request.Id <= 0)
                {
                    throw new ArgumentException("InvalidProjectId");
                }

                response = this.Send(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureGetProviders", "ProjectREST", "GetProviders");
            }

            return response;
        }

        #endregion GetProviders

        #region GetServices

        /// <summary>
        /// Retrieves the list of services according the specific criteria
        /// </summary>
        /// <param name="id">Project id</param>
        /// <param name="itemType">Item type</param>
        /// <param name="console">console type</param>
        /// <param name="clientId">Affected agent id</param>
        /// <param name="companyId">Company client id</param>
        /// <param name="ciId">Ci id</param>
        /// <param name="application">Access application</param>
        /// <param name="criteria">Search criteria</param>
        /// <returns>List of services</returns>
        public GetServicesCommand.Response GetServices(string id, string itemType, string console, string clientId, string companyId, string ciId, string application, string criteria)
        {
            // Stays null on any failure.
            GetServicesCommand.Response response = null;

            try
            {
                // id, itemType, console and application are all required; the client, company, CI
                // and criteria filters are optional.
                Validator.NotEmpty(id, "id");
                Validator.NotEmpty(itemType, "itemType");
                Validator.NotEmpty(console, "console");
                Validator.NotEmpty(application, "application");

                var request = new GetServicesCommand.Request();
                request.Id = Validator.Parse<int>(id, "id");
                if (request.Id <= 0)
                {
                    throw new ArgumentException("InvalidProjectId");
                }

                request.ConsoleType = Validator.ParseEnum<RenlazaConsoleType>(console, "console");
                Validator.EnumDefined<RenlazaConsoleType>(request.ConsoleType, "console");

                request.Application = Validator.ParseEnum<ApplicationCode>(application, "application");
                Validator.EnumDefined<ApplicationCode>(request.Application, "application");

                request.ItemType = Validator.ParseEnum<RenlazaType>(itemType, "itemType");
                Validator.EnumDefined<RenlazaType>(request.ItemType, "itemType");

                // clientId, companyId and ciId are read only for the two agent consoles. For any
                // other console they are ignored, even when supplied.
                switch (request.ConsoleType)
                {
                    case RenlazaConsoleType.AgenteReducido:
                    case RenlazaConsoleType.AgenteWeb:

                        if (!string.IsNullOrEmpty(clientId))
                        {
                            request.ClientId = Validator.Parse<int>(clientId, "clientId");
                        }

                        if (!string.IsNullOrEmpty(companyId))
                        {
                            request.CompanyId = Validator.Parse<int>(companyId, "companyId");
                        }

                        if (!string.IsNullOrEmpty(ciId))
                        {
                            request.CiId = Validator.Parse<int>(ciId, "ciId");
                        }

                        break;
                }
                if (string.IsNullOrEmpty(criteria))
                {
                    request.Criteria = string.Empty;
                }
                else
                {
                    request.Criteria = criteria;
                }

                response = this.Send(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureGetServices", "ProjectREST", "GetServices");
            }

            return response;
        }

        #endregion GetServices

        #region GetServicesByUser

        /// <summary>
        /// Retrieves the list of services by user
        /// </summary>
        /// <param name="id">Project id</param>
        /// <param name="userId">User Id</param>
        /// <returns>List of services</returns>
        public GetServicesByUserCommand.Response GetServicesByUser(string id, string userId)
        {
            GetServicesByUserCommand.Response response = null;

            try
            {
                // There are no NotEmpty checks here; empty or null ids depend on Validator.Parse
                // to fail.
                var request = new GetServicesByUserCommand.Request();
                request.Id = Validator.Parse<int>(id, "id");
                request.UserId = Validator.Parse<int>(userId, "userId");

                response = this.Send(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureGetServicesByUser", "ProjectREST", "GetServicesByUser");
            }

            return response;
        }

        #endregion

        #region GetSpecialist

        /// <summary>
        /// Get specialist for the request form
        /// </summary>
        /// <param name="id">Project id</param>
        /// <param name="criteria">Search criteria</param>
        /// <returns>List of specialists assigned to the current form</returns>
        public GetSpecialistCommand.Response GetSpecialist(string id, string criteria)
        {
            GetSpecialistCommand.Response response = null;

            try
            {
                Validator.NotEmpty(id, "id");

                // A missing criteria becomes an empty string.
                if (string.IsNullOrEmpty(criteria))
                {
                    criteria = string.Empty;
                }

                var request = new GetSpecialistCommand.Request();
                request.Id = Validator.Parse<int>(id, "id");
                request.Criteria = criteria;

                // A non-positive project id is rejected before dispatch.
                if (request.Id <= 0)
                {
                    throw new ArgumentException("InvalidProjectId");
                }

                response = this.Send(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureGetSpecialist", "ProjectREST", "GetSpecialist");
            }

            return response;
        }

        #endregion GetSpecialist

        #region GetStates

        /// <summary>
        /// Get the states defined by the project id
        /// </summary>
        /// <param name="id">The project identificator</param>
        /// <param name="statusInitialId">Initial state id</param>
        /// <param name="itemType">Item type</param>
        /// <returns>A list with the states</returns>
        public GetStatusCommand.Response GetStates(string id, string statusInitialId, string itemType)
        {
            // Stays null on any failure.
            GetStatusCommand.Response response = null;
            GetStatusCommand.Request request = new GetStatusCommand.Request();

            // These checks run outside the try block, so their exceptions bypass HandleException
            // and reach the caller directly.
            Validator.NotEmpty(id, "id");
            Validator.NotEmpty(itemType, "itemType");

            // StatusInitialId is set only when supplied.
            if (!string.IsNullOrEmpty(statusInitialId))
            {
                request.StatusInitialId = Validator.Parse<int>(statusInitialId, "StatusInitialId");
            }

            // This also runs when statusInitialId is omitted, so the request default is checked;
            // that throws unless the default is positive.
            if (request.StatusInitialId <= 0)
            {
                throw new ArgumentException("InvalidStateId");
            }

            try
            {
                request.Id = Validator.Parse<int>(id, "id");
                request.ItemType = Validator.ParseEnum<RenlazaType>(itemType, "itemType");

                response = this.Send(request);
            }
            catch (Exception ex)
            {
                // The reported class is "EventREST", not "ProjectREST"; keep that in mind when
                // searching logs.
                WebServiceBase.HandleException(ex, "FailureGetStates", "EventREST", "GetStates");
            }

            return response;
        }

        #endregion GetStates

        #region Get Tasks

        /// <summary>
        /// Get a list of tasks.
        /// </summary>
        /// <param name="id">Indentificator of project.</param>
        /// <param name="itemType">Type of element to filter.</param>
        /// <param name="request">Object request that contains all the search criteria</param>
        /// <returns>List of tasks projects.</returns>
        public GetTasksCommand.Response GetTasks(string id, string itemType, GetTasksCommand.Request request)
        {
            GetTasksCommand.Response response = null;

            try
            {
                Validator.NotEmpty(id, "id");
                // An empty itemType means no type filter. Otherwise the value must name a defined
                // RenlazaType, but the raw string is stored, not the parsed enum.
                if (string.IsNullOrEmpty(itemType))
                {
                    // request is not null-checked, so a missing body throws here and goes to
                    // HandleException.
                    request.ItemType = string.Empty;
                }
                else
                {
                    var typeElement = Validator.ParseEnum<RenlazaType>(itemType, "itemType");
                    Validator.EnumDefined<RenlazaType>(typeElement, "itemType");
                    request.ItemType = itemType;
                }
                request.ProjectId = Validator.Parse<int>(id, "id");

                Renlaza.Common.Util.Validator.Validate(request);

                response = this.Send(request);
            }
            catch (Exception ex)
            {
                // Errors are logged under "TaskREST" and "GetTask", not this class and method.
                WebServiceBase.HandleException(ex, "FailureGetTask", "TaskREST", "GetTask");
            }

            return response;
        }

        #endregion Get Tasks

        #region GetUsersByGroup

        /// <summary>
        /// Performs the request to the back to GetUserByGroup method
        /// </summary>
        /// <param name="id">Project id</param>
        /// <param name="groupId">group id</param>
        /// <returns>GetUserByGroup response</returns>
        public GetUsersByGroupCommand.Response GetUsersByGroup(string id, string groupId)
        {
            GetUsersByGroupCommand.Response response = null;

            try
            {
                Validator.NotEmpty(id, "id");
                Validator.NotEmpty(groupId, "groupId");

                var request = new GetUsersByGroupCommand.Request();
                request.Id = Validator.Parse<int>(id, "id");
                request.GroupId = Validator.Parse<int>(groupId, "groupId");

                Renlaza.Common.Util.Validator.Validate(request);

                response = this.Send(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureGetUsersByGroup", "ProjectREST", "GetUsersByGroup");
            }

            return response;
        }

        #endregion

        #region GetViews

        /// <summary>
        /// Performs the request to the back to get view command
        /// </summary>
        /// <param name="id">project id</param>
        /// <param name="itemType">context</param>
        /// <returns>List of results</returns>
        public GetViewsCommand.Response GetViews(string id, string itemType)
        {
            GetViewsCommand.Response response = null;

            try
            {
                Validator.NotEmpty(id, "id");
                Validator.NotEmpty(itemType, "itemType");

                var request = new GetViewsCommand.Request();
                request.Id = Validator.Parse<int>(id, "id");
                // No EnumDefined check follows, so an undefined numeric value is passed through to
                // Validate.
                request.RenlazaType = Validator.ParseEnum<RenlazaType>(itemType, "itemType");

                Renlaza.Common.Util.Validator.Validate(request);

                response = this.Send(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureGetViews", "ProjectREST", "GetViews");
            }

            return response;
        }

        #endregion

        #region Metric

        /// <summary>
        /// Get metric for a project
        /// </summary>
        /// <param name="id">Id of the project</param>
        /// <returns>Metrics value for a project</returns>
        public MetricCommand.Response Metric(string id)
        {
            // Starts as an empty response, so even if HandleException returns this method returns
            // a non-null object.
            MetricCommand.Response response = new MetricCommand.Response();
            try
            {
                MetricCommand.Request request = new MetricCommand.Request();
                // There is no NotEmpty check; Parse alone rejects missing or non-numeric ids.
                request.projectId = Validator.Parse<int>(id, "id");
                response = this.Send(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureMetrics", "ProjectREST", "Metric");
            }

            return response;
        }

        #endregion
    }
}

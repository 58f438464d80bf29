/*
 * Handles project-scoped REST reads. Each method checks its string arguments with Validator,
 * parses them into the typed fields of an application command request, sends the request through
 * the inherited Send, and either returns the command's response as is or copies its rows into USDK
 * entity lists. Every method builds its result (an empty list, a default response or null) before
 * the try block. Any exception, including a validation failure, goes to HandleException with a
 * failure code, the USDKProjectREST source and the method name, and the result as it stood is
 * returned if control gets back. GetAllNews is the only method that chains calls: it first asks
 * for the user's projects, then sends one news request per project.
 */
namespace Renlaza.Rest.API.Services.ClientServiceLayer
{
    using Renlaza.Application.Services.Item;
    using Renlaza.Application.Services.Project;
    using Renlaza.Application.Services.User;
    using static Renlaza.Application.Services.Utils.Generic;
    using Renlaza.Common.Exceptions;
    using Renlaza.Rest.API.Infraestructure;
    using Renlaza.Rest.API.Services.ClientServiceLayer.Entities;
    using Infraestructure;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Renlaza.Application.Services.Entities;
    using Renlaza.Rest.API.Services.ClientServiceLayer.Interfaces;
    using System.ServiceModel;
    using USDK = Renlaza.Application.Services.Entities.USDK;
    using System.ServiceModel.Web;
    using Renlaza.Common.Util;

    /// <summary>
    /// Servicio con los métodos básicos de la interfaz USD Web
    /// </summary>
    public class Project : AuthenticatedWebServiceBase, IProject
    {
        #region Métodos GET

        /// <summary>
        /// Obtener todas las noticias activas de los proyectos del usuario
        /// </summary>
        /// <returns>Listado de noticias</returns>
        public Application.Services.Project.GetActiveNewsCommand.Response GetAllNews()
        {
            // Built before the try so the caller gets a response object even when there are no
            // projects; Data is assigned only once at least one project exists.
            Application.Services.Project.GetActiveNewsCommand.Response result = new Application.Services.Project.GetActiveNewsCommand.Response();
            try
            {
                Application.Services.User.GetProjectsCommand.Response projects = null;
                // Projects are requested for the Modern console type, and this list of projects
                // decides which news requests are sent below.
                Application.Services.User.GetProjectsCommand.Request requestProject = new Application.Services.User.GetProjectsCommand.Request { _ConsoleType = Renlaza.ASMS.Entities.RenlazaConsoleType.Modern };
                projects = this.Send<Application.Services.User.GetProjectsCommand.Response>(requestProject);

                // With no projects, no news request is sent and result keeps its default Data and
                // Count.
                if (projects.Count > 0)
                {
                    // One request object is reused for every project. Active and Filter stay fixed
                    // and only Id changes on each pass, so each Send carries that project's Id.
                    Application.Services.Project.GetActiveNewsCommand.Request request = new Application.Services.Project.GetActiveNewsCommand.Request();
                    result.Data = new List<Application.Services.Project.GetActiveNewsCommand.NewsInfo>();
                    request.Active = true;
                    request.Filter = string.Empty;
                    foreach (Application.Services.User.GetProjectsCommand.Project project in projects.Data)
                    {
                        request.Id = project.Id;
                        // AddRange appends in loop order, so the news are grouped by project in
                        // the order the projects came back.
                        result.Data.AddRange(this.Send<Application.Services.Project.GetActiveNewsCommand.Response>(request).Data);
                        // Count is overwritten after each project with the running total. For
                        // example, projects with 3 and 2 active news give Count 3, then 5. If a
                        // later project's call throws, the news already gathered stay in result.
                        result.Count = result.Data.Count;
                    }
                }
            }
            catch (Exception ex)
            {
                // Uses the same FailureGetNews code as GetNews and GetNewsByUser; only the method
                // name argument tells them apart.
                HandleException(ex, "FailureGetNews", "USDKProjectREST", "GetAllNews");
            }

            return result;
        }
        /// <summary>
        /// Obtiene la lista de banners
        /// </summary>
        /// <param name="request">Parametros para buscar los banner del proyecto</param>
        /// <returns></returns>
        public List<string> GetBanners(Application.Services.Project.GetBannersCommand.Request request)
        {
            List<string> result = new List<string>();
            GetBannersCommand.Response resultProject = null;
            try
            {
                // Both checks throw into the catch below, so a missing request or an empty
                // Projects list is reported under FailureGetBanners and the caller gets an empty
                // list.
                if(request == null)
                {
                    throw new ArgumentException("RequestNeedsSomeArgument");
                }

                if (request.Projects == null || request.Projects.Count.Equals(0))
                {
                    throw new ArgumentException("ProjectsListNeedsSomeArgument");
                }
                resultProject = this.Send<Application.Services.Project.GetBannersCommand.Response>(request);

                // Only the Text of each banner is kept; the other banner fields are dropped.
                if (resultProject.Count > 0)
                {
                    foreach (BannerInfo banner in resultProject.Data)
                    {
                        result.Add(banner.Text);
                    }
                }
            }
            catch (Exception ex)
            {
               
                HandleException(ex, "FailureGetBanners", "USDKProjectREST", "GetBanners");
            }

            return result;
        }

        /// <summary>
        /// Obtiene el listado de categorías mediante el identificador del proyecto
        /// </summary>
        /// <param name="id">Identificador del proyecto</param>
        /// <param name="itemType">Tipo de Item</param>
        /// <returns>Listado de categorías</returns>
        public List<USDK.Category> GetCategories(string id, string itemType)
        {
            List<USDK.Category> result = new List<USDK.Category>();
            GetFoldersCommand.Response resultProject = null;
            try
            {
                GetFoldersCommand.Request request = new GetFoldersCommand.Request();
                Validator.NotEmpty(id, "id");
                Validator.NotEmpty(itemType, "itemType");
                // Only the project id is parsed. itemType passes through as the raw string after
                // the empty check, whereas GetStatus and ItemCanEdited parse it into RenlazaType.
                request.Id = Validator.Parse<int>(id, "id");
                request.ItemType = itemType;
                resultProject = this.Send(request);

                if (resultProject.Count > 0)
                {
                    foreach (FolderInfo category in resultProject.Data)
                    {
                        // A folder with no ParentId is a root, so IsParent is true exactly when
                        // ParentId is null; FolderId becomes the category Id.
                        result.Add(new USDK.Category
                        {
                            Hierarchy = category.Hierarchy,
                            Id = category.FolderId,
                            IsParent = !category.ParentId.HasValue,
                            Name = category.Name,
                            ParentId = category.ParentId
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                HandleException(ex, "FailureGetCategories", "USDKProjectREST", "GetCategories");
            }

            return result;
        }

        /// <summary>
        /// Obtiene los folders mediante el identificador del proyecto
        /// </summary>
        /// <param name="id">Identificador del proyecto</param>
        /// <returns>Organizador</returns>
        public GetFoldersCommand.Response GetFolders(string id)
        {
            // Starts as null, so a failed call returns null rather than an empty response.
            Application.Services.Project.GetFoldersCommand.Response result = null;
            try
            {
                Validator.NotEmpty(id, "id");
                // Unlike GetCategories, this request sets no ItemType and carries only the project
                // id.
                GetFoldersCommand.Request request = new GetFoldersCommand.Request { Id = Validator.Parse<int>(id, "id") };
                result = this.Send<Application.Services.Project.GetFoldersCommand.Response>(request);
            }
            catch (Exception ex)
            {
                HandleException(ex, "FailureGetFolders", "USDKProjectREST", "GetFolders");
            }

            return result;
        }

        /// <summary>
        /// Se obtiene una lista de servicios mediante el identificador del proyecto
        /// </summary>
        /// <param name="id">Identificador del proyecto</param>
        /// <param name="language"> Indica el idioma</param>
        /// <returns>Lista de servicios habilitados</returns>
        public List<USDK.FolderInfo> GetEnabledServices(string id, string language)
        {
            List<USDK.FolderInfo> result = new List<USDK.FolderInfo>();
            try
            {
                // Only id is checked for emptiness. language goes straight to ParseEnum, so a
                // missing or unrecognised language fails there and ends in the catch with an empty
                // list.
                Validator.NotEmpty(id, "id");
                USDK.FolderInfo serviceData;

                var request = new GetUsdkServicesCommand.Request { Id = Validator.Parse<int>(id, "id"), Language = Validator.ParseEnum<Language>(language, "language") };
                var resultProject = this.Send<GetUsdkServicesCommand.Response>(request);

                // Sorting by Hierarchy before the copy makes the returned list follow hierarchy
                // order. OrderBy is stable, so entries with equal Hierarchy keep the order the
                // command returned. The sorted list replaces Data on the response object itself.
                resultProject.Data = (resultProject.Data.OrderBy(x => x.Hierarchy)).ToList();
                // Unlike the other list methods, there is no Count check here; every row of Data
                // is copied field for field into a USDK.FolderInfo.
                foreach (GetUsdkServicesCommand.Service service in resultProject.Data)
                {
                    serviceData = new USDK.FolderInfo
                    {
                        AmountCategories = service.AmountCategories,
                        Description = service.Description,
                        Hierarchy = service.Hierarchy,
                        Id = service.Id,
                        ImpactName = service.ImpactName,
                        IsFolder = service.IsFolder,
                        Name = service.Name,
                        ParentId = service.ParentId,
                        ServiceCount = service.ServiceCount
                    };
                    result.Add(serviceData);
                }
            }
            catch (Exception exception)
            {
                HandleException(exception, "FailureGetEnabledServices", "USDKProjectREST", "GetEnabledServices");
            }

            return result;
        }

        /// <summary>
        /// Obtener todas las noticias del el proyecto
        /// </summary>
        /// <param name="id">Identificador del proyecto</param>
        /// <returns>Listado de noticias</returns>
        public Application.Services.Project.GetActiveNewsCommand.Response GetNews(string id)
        {
            // Null on failure, as in GetFolders.
            Application.Services.Project.GetActiveNewsCommand.Response result = null;
            try
            {
                Validator.NotEmpty(id, "id");
                // Same Active and Filter settings as the per-project requests in GetAllNews, but
                // for the single project given by id.
                var request = new Application.Services.Project.GetActiveNewsCommand.Request();
                request.Active = true;
                request.Filter = string.Empty;
                request.Id = Validator.Parse<int>(id, "id");

                result = this.Send<Application.Services.Project.GetActiveNewsCommand.Response>(request);
            }
            catch (Exception ex)
            {
                HandleException(ex, "FailureGetNews", "USDKProjectREST", "GetNews");
            }

            return result;
        }

        /// <summary>
        /// Consulta los catálogos de servicio de Usuario logueado
        /// </summary>
        /// <param name="id">Identificador del proyecto</param>
        /// <returns>Listado de servicios</returns>
        public List<USDK.ComboElement> GetServicesByUser(string id)
        {
            List<USDK.ComboElement> result = new List<USDK.ComboElement>();
            GetServicesByUserCommand.Response resultService = null;
            try
            {
                Validator.NotEmpty(id, "id");
                // The user id comes from the authenticated principal and not from the caller, so
                // the lookup is for the logged-in user.
                GetServicesByUserCommand.Request request = new GetServicesByUserCommand.Request { Id = Validator.Parse<int>(id, "id"), UserId = Common.Security.RenlazaPrincipal.Current.RenlazaIdentity.Id };
                resultService = this.Send(request);

                // Each service becomes a combo entry holding only Id, Name and Description.
                if (resultService.Count > 0)
                {
                    foreach (GetServicesByUserCommand.ServiceInfo service in resultService.Data)
                    {
                        USDK.ComboElement serviceComboList = new USDK.ComboElement
                        {
                            Description = service.Description,
                            Id = service.Id,
                            Name = service.Name
                        };

                        result.Add(serviceComboList);
                    }
                }
            }
            catch (Exception ex)
            {
                HandleException(ex, "FailureGetServicesByUser", "USDKProjectREST", "GetServicesByUser");
            }

            return result;
        }
        
        /// <summary>
        /// Obtiene los estados mediante el identificador del proyecto
        /// </summary>
        /// <param name="id">Identificador del proyecto</param>
        /// <param name="itemType">Tipo del ítem</param>
        /// <returns>Listado de estados del proyecto</returns>
        public List<USDK.State> GetStatus(string id, string itemType)
        {
            List<USDK.State> result = new List<USDK.State>();
            GetStatusCommand.Response resultProject = null;
            try
            {
                Validator.NotEmpty(id, "id");
                Validator.NotEmpty(itemType, "itemType");
                // itemType is parsed into RenlazaType here, so a value ParseEnum rejects ends in
                // the catch and the method returns an empty list.
                GetStatusCommand.Request request = new GetStatusCommand.Request { Id = Validator.Parse<int>(id, "id"), ItemType = Validator.ParseEnum<Renlaza.ASMS.Entities.RenlazaType>(itemType, "itemType") };
                resultProject = this.Send<GetStatusCommand.Response>(request);

                if (resultProject.Count > 0)
                {
                    foreach (GetStatusCommand.StatusInfo status in resultProject.Data)
                    {
                        // The colour fields are renamed on the way out: BackgroundColorRgb becomes
                        // BackgroundColor and ForegroundColorRgb becomes FontColor.
                        USDK.State newStatus = new USDK.State
                        {
                            BackgroundColor = status.BackgroundColorRgb,
                            Description = status.Description,
                            FontColor = status.ForegroundColorRgb,
                            Id = status.Id,
                            Name = status.Name
                        };

                        result.Add(newStatus);
                    }
                }
            }
            catch (Exception ex)
            {
                HandleException(ex, "FailureGetStatus", "USDKProjectREST", "GetStatus");
            }

            return result;
        }

        /// <summary>
        /// Obtener las noticias activas de un usuario
        /// </summary>
        /// <param name="userId">Identificador del usuario</param>
        /// <returns>Listado de noticias</returns>
        public Application.Services.Project.GetActiveNewsCommand.Response GetNewsByUser(string userId)
        {
            Application.Services.Project.GetActiveNewsCommand.Response result = null;
            try
            {
                Validator.NotEmpty(userId, "userId");
                var request = new Application.Services.Project.GetActiveNewsCommand.Request();
                request.Active = true;
                request.Filter = string.Empty;
                // This request sets UserId and leaves Id unset, the reverse of GetNews.
                request.UserId = Validator.Parse<int>(userId, "id");

                result = this.Send(request);
            }
            catch (Exception ex)
            {
                HandleException(ex, "FailureGetNews", "USDKProjectREST", "GetNewsByUser");
            }

            return result;
        }

        /// <summary>
        /// Método que se encarga de validar la edición del servicio 
        /// </summary>
        /// <param name="id">Identificador del proyecto</param>
        /// <param name="itemType">Tipo del elemento</param>
        /// <returns>Valor que indica si el servicio se puede editar</returns>
        public bool ItemCanEdited(string id, string itemType)
        {
            // Result starts as false, so any validation or call failure makes the method answer
            // false, provided HandleException returns.
            var result = new ItemCanEditedCommand.Response { Result = false };
            try
            {
                Validator.NotEmpty(id, "id");
                Validator.NotEmpty(itemType, "itemType");
                ItemCanEditedCommand.Request request = new ItemCanEditedCommand.Request { ProjectId = Validator.Parse<int>(id, "id"), _ItemType = Validator.ParseEnum<Renlaza.ASMS.Entities.RenlazaType>(itemType, "itemType") };
                // ParseEnum can accept a number that is not a declared member, so this rejects
                // values outside RenlazaType.
                Validator.EnumDefined(request._ItemType, "itemType");
                result = this.Send<ItemCanEditedCommand.Response>(request);
            }
            catch (Exception ex)
            {
                HandleException(ex, "FailureItemEdited", "USDKProjectREST", "ItemCanEdited");
            }

            return result.Result;
        }
        
        /// <summary>
        /// Método que se encarga de obtener la lista de CMDB para una busqueda
        /// </summary>
        /// <param name="id">Identificador del proyecto</param>
        /// <param name="filter">Parámetro de busqueda</param>
        /// <returns>Lista con la información de los elementos de CMDB</returns>
        public SearchCiCardCommand.Response SearchCiCard(string id, string filter)
        {
            SearchCiCardCommand.Response result = null;
            try
            {                
                // Only null is rejected here, not empty. filter is passed on unchanged and may
                // itself be null or empty.
                Validator.NotNull(id, "id");
                SearchCiCardCommand.Request request = new SearchCiCardCommand.Request { Id = Validator.Parse<int>(id, "id"), Filter = filter };
                result = this.Send<SearchCiCardCommand.Response>(request);
            }
            catch (Exception ex)
            {
                HandleException(ex, "FailureSearchCiCard", "USDKProjectREST", "SearchCiCard");
            }

            return result;
        }
        #endregion Métodos GET
    }
}

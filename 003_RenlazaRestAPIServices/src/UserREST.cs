/*
 * Exposes user operations over REST: adding and updating users, reading user details, projects,
 * license types, suggested articles, assigned configuration items and profile images, searching
 * users and changing passwords. Each public method checks and converts the string inputs of its
 * request, fills typed fields such as _RegisterType or _ConsoleType and any defaults, then passes
 * the prepared request to the inherited Send method and returns its response. Exceptions raised
 * inside a try block go to the inherited HandleException with an error key, the class name and the
 * method name; if that call returns, the method returns null. AddUser and UpdateUser apply the
 * same rules and use a Validate instance to check the interface and additional fields against the
 * project and state before sending. GetImage instead loads a file through DownloadCommand.GetFile
 * and sets content type and download headers on the current HttpContext response before returning
 * the file stream.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Renlaza.Application.Services.AdditionalFields;
using Renlaza.Application.Services.Item;
using Renlaza.Application.Services.User;
using Renlaza.Common.Util;
using Renlaza.Rest.API.Infraestructure;
using Renlaza.Rest.API.Services.Util;
using Renlaza.ASMS.Entities;
using MediatR;
using Renlaza.Application.Services.File;
using System.Threading.Tasks;
using System.IO;
using Renlaza.Application.Services.Entities;
using Renlaza.Application.Services.Utils;
using static Renlaza.Application.Services.Utils.Generic;
using AddCommand = Renlaza.Application.Services.User.AddCommand;
using UpdateCommand = Renlaza.Application.Services.User.UpdateCommand;

namespace Renlaza.Rest.API.Services
{
    /// <summary>
    /// Clase que expone los métodos sobre usuarios
    /// </summary>
    public class UserREST : AuthenticatedWebServiceBase, IUserREST
    {
        #region Public methods
        /// <summary>
        /// Permite agregar un usuario
        /// </summary>
        /// <header>
        /// OAUTH token
        /// </header>
        /// <param name="request">Modelo usuario a agregar</param>
        /// <returns>Modelo usuario agregado</returns>
        public AddCommand.Response AddUser(AddCommand.Request request)
        {
            // A new Validate instance is created for each call, so no validation state carries
            // over between requests.
            Validate validate = new Validate();
            AddCommand.Response retorno = null;
            // The null check on request sits inside the try, so a missing body is reported through
            // HandleException like any other validation failure.
            try
            {
                request.NotNull("request");
                request.Name.NotEmpty("name");
                request.UserName.NotEmpty("userName");
                request.Password.NotEmpty("password");
                request.ConsoleType.NotEmpty("consoleType");
                // Converts the ConsoleType text into the enum and then checks that the value is
                // defined. The result is used only for the console check below, because the
                // request keeps ConsoleType as a string.
                RenlazaConsoleType consoleType = request.ConsoleType.ParseEnum<RenlazaConsoleType>("consoleType");
                consoleType.EnumDefined("consoleType");
                // The parsed register type is stored in request._RegisterType, so the switch below
                // and the handler reached through Send both read the typed value.
                request._RegisterType = request.RegisterType.ParseEnum<RenlazaType>("registerType");
                request._RegisterType.EnumDefined("registerType");

                // A non-empty GuidLDAP clears IsImported. This runs before the editability rule,
                // so it can make the user editable.
                if (!string.IsNullOrEmpty(request.GuidLDAP))
                {
                    request.IsImported = false;
                }

                // Worked case: IsImported true, IsBuiltin false and GuidLDAP set gives IsImported
                // false, so IsEditable becomes true. A built-in user keeps the IsEditable value it
                // arrived with.
                if (!request.IsImported && !request.IsBuiltin)
                {
                    request.IsEditable = true;
                }

                // Zero and negative project ids are rejected. The project id is later passed to
                // both validations.
                if (request.ProjectId <= 0)
                {
                    throw new ArgumentException("InvalidProjectId");
                }

                if (!request.StateId.HasValue)
                {
                    throw new ArgumentException("InvalidStateId");
                }

                // Only User and UserAgent register types get past this point. Any other defined
                // value ends at the default branch with InvalidRegisterType.
                switch (request._RegisterType)
                {
                    case RenlazaType.UserAgent:
                    case RenlazaType.User:
                        // For these register types the console must be Agent. Any other console,
                        // even a defined one, raises InvalidConsole before field validation runs.
                        if (consoleType.Equals(RenlazaConsoleType.Agent))
                        {
                            validate.InterfaceWithProject(request, request.StateId, request.ProjectId, consoleType, request._RegisterType);
                        }
                        else
                        {
                            throw new ArgumentException("InvalidConsole");
                        }

                        // A missing list is replaced with an empty one, so
                        // AdditionalFieldsWithProject always gets a list, even when the client
                        // sends no extra fields.
                        if (request.ListAdditionalField == null)
                        {
                            request.ListAdditionalField = new List<FieldData>();
                        }

                        var consoleTypeCurrent = request.ConsoleType.ParseEnum<RenlazaConsoleType>("ConsoleType");
                        // Checks the additional fields against the project, state, console and
                        // register type. This happens after the interface check and before Send,
                        // so nothing is sent unless both validations complete.
                        validate.AdditionalFieldsWithProject(request.ListAdditionalField, request.StateId, request.ProjectId, consoleTypeCurrent, request._RegisterType);
                        // Sends the request only after all checks have passed. The result is
                        // stored for the single return at the end.
                        retorno = Send(request);
                        break;
                    default:
                        throw new ArgumentException("InvalidRegisterType");
                }
            }
            catch (Exception ex)
            {
                // The error key, class name and method name given here identify where this failure
                // came from.
                HandleException(ex, "FailureAddUser", "UserREST", "AddUser");
            }

            // Holds Send's response, or null when an exception was handled.
            return retorno;
        }

        /// <summary>
        /// Método para obtener los campos adicionales de acuerdo al id del ítem, la consola y el proyecto.
        /// </summary>
        /// <header>
        /// OAUTH token
        /// </header>
        /// <param name="request">Modelo con parámetros requeridos para la búsqueda de los campos adicionales.</param>
        /// <returns>Modelo de los campos adicionales obtenido.</returns>
        public GetAdditionalsFieldsCommand.Response GetAdditionalFields(GetAdditionalsFieldsCommand.Request request)
        {
            // Stays null unless every check passes and Send returns.
            GetAdditionalsFieldsCommand.Response retorno = null;
            try
            {
                // A null request is refused explicitly with RequestNeedsSomeArguments, not with a
                // NotNull call.
                if (request != null)
                {
                    request.ItemType.NotEmpty("itemType");
                    request._ItemType = request.ItemType.ParseEnum<RenlazaType>("ItemType");
                    // Additional fields are served only for the User and UserAgent item types. Any
                    // other parsed type raises InvalidItemType before the console is read.
                    RenlazaType[] listItemType = { RenlazaType.User, RenlazaType.UserAgent };

                    if (listItemType.Contains(request._ItemType))
                    {
                        request.ConsoleType.NotEmpty("ConsoleType");
                        request._ConsoleType = request.ConsoleType.ParseEnum<RenlazaConsoleType>("ConsoleType");
                        request._ConsoleType.EnumDefined("ConsoleType");
                        // Validator.Validate runs only after _ItemType and _ConsoleType are set,
                        // so it sees the typed values.
                        Validator.Validate(request);

                        retorno = Send(request);
                    }
                    else
                    {
                        throw new ArgumentException("InvalidItemType");
                    }
                }
                else
                {
                    throw new ArgumentException("RequestNeedsSomeArguments");
                }
            }
            catch (Exception ex)
            {
                HandleException(ex, "FailureGetAdditionalFields", "UserREST", "GetAdditionalFields");
            }

            return retorno;
        }

        /// <summary>
        /// Permite obtener los articulos sugeridos al ejecutar la busqueda en autoservicio
        /// </summary>
        /// <header>
        /// OAUTH token
        /// </header>
        /// <param name="filter">Tipo de filtro</param>
        /// <returns>Listado de articulos</returns>
        public ListArticlesCommand.Response GetArticles(string filter)
        {
            ListArticlesCommand.Response retorno = null;
            try
            {
                // A null or empty filter is rejected before the request object is built.
                if (string.IsNullOrEmpty(filter))
                {
                    throw new ArgumentException("InvalidFilter");
                }

                // Only Filter is set here. The switch below reads request._Filter, whatever value
                // the request type derives from it.
                ListArticlesCommand.Request request = new ListArticlesCommand.Request
                {
                    Filter = filter
                };

                // Only these four filter keys reach Send. Any other value raises the same
                // InvalidFilter error used for an empty filter.
                switch (request._Filter)
                {
                    case "FAVORITEBYUSER":
                    case "QUALIFIEDBYUSER":
                    case "LASTVISITEDBYUSER":
                    case "MOSTVISITEDBYUSER":
                        retorno = Send(request);
                        break;
                    default:
                        throw new ArgumentException("InvalidFilter");
                }
            }
            catch (Exception ex)
            {
                HandleException(ex, "FailureGetArticles", "UserREST", "GetArticles");
            }

            return retorno;
        }

        /// <summary>
        /// Obtiene los activos a cargo por un funcionario o usuario administrador
        /// </summary>
        /// <header>
        /// OAUTH token
        /// </header>
        /// <param name="id">ID del usuario responsable</param>
        /// <param name="request">CIS_ASSIG</param>
        /// <returns>Lista con los elementos de configuración a cargo de un funcionario o usuario administrador</returns>
        public GetCisByResponsibleCommand.Response GetCisByResponsible(string id, GetCisByResponsibleCommand.Request request)
        {
            GetCisByResponsibleCommand.Response retorno = null;
            try
            {
                // The user id comes from the route as text, and both it and the request body are
                // required.
                if (string.IsNullOrEmpty(id))
                {
                    throw new ArgumentException("UserIdIsRequired");
                }

                if (request == null)
                {
                    throw new ArgumentException("RequestNeedsSomeArguments");
                }

                // At least one project is required. A null list and an empty list are both
                // reported as InvalidProjectId.
                if (request.Projects == null || request.Projects.Count.Equals(0))
                {
                    throw new ArgumentException("InvalidProjectId");
                }

                // Missing paging and source values are filled in: the repository defaults to
                // Config and the sort column to "Id".
                if (!request.Repository.HasValue)
                {
                    request.Repository = RepositoryType.Config;
                }

                if (string.IsNullOrEmpty(request.ColumnOrder))
                {
                    request.ColumnOrder = "Id";
                }

                // Only a page size of exactly 0 is replaced. For example, 0 becomes 10, while 25
                // or a negative value is passed on unchanged.
                if (request.PageSize.Equals(0))
                {
                    request.PageSize = 10;
                }

                // The route id is parsed into an int and overwrites any Id sent in the body.
                request.Id = id.Parse<int>("UserId");

                retorno = Send(request);
            }
            catch (Exception ex)
            {
                HandleException(ex, "FailureGetCisByResponsible", "UserREST", "GetCisByResponsible");
            }

            return retorno;
        }

        /// <summary>
        /// Método para obtener una configuración en especifico por un id
        /// </summary>
        /// <header>
        /// OAUTH token
        /// </header>
        /// <param name="id">ID del usuario</param>
        /// <returns>Detalle del usuario</returns>
        public GetDetailCommand.Response GetDetail(string id)
        {
            GetDetailCommand.Response retorno = null;
            try
            {
                GetDetailCommand.Request request = new GetDetailCommand.Request();

                // If id is empty, request.Id keeps its default value and the request is still
                // sent.
                if (!string.IsNullOrEmpty(id))
                {
                    request.Id = id.Parse<int>("id");
                }

                // The response type is given explicitly on this Send call.
                retorno = Send<GetDetailCommand.Response>(request);
            }
            catch (Exception ex)
            {
                HandleException(ex, "FailureGetDetail", "UserREST", "GetDetail");
            }

            return retorno;
        }

        /// <summary>
        /// Método para obtener una configuración en especifico por un nombre de usuario
        /// </summary>
        /// <header>
        /// OAUTH token
        /// </header>
        /// <param name="userName">Nombre de usuario</param>
        /// <returns>Detalle del usuario</returns>
        public GetDetailByUserNameCommand.Response GetDetailByUserName(string userName)
        {
            GetDetailByUserNameCommand.Response retorno = null;
            try
            {
                GetDetailByUserNameCommand.Request request = new GetDetailByUserNameCommand.Request();

                // As in GetDetail, an empty user name is not rejected. The request is sent with
                // UserName left at its default.
                if (!string.IsNullOrEmpty(userName))
                {
                    request.UserName = userName;
                }

                retorno = Send<GetDetailByUserNameCommand.Response>(request);
            }
            catch (Exception ex)
            {
                HandleException(ex, "FailureGetDetailByUserName", "UserREST", "GetDetailByUserName");
            }

            return retorno;
        }

        /// <summary>
        /// Obtiene la imagen de perfil de un usuario
        /// </summary>
        /// <header>
        /// OAUTH token
        /// </header>
        /// <param name="imageId">Id de la imagen de perfil</param>
        /// <returns>Imagen de perfil</returns>
        public async Task<Stream> GetImage(string imageId)
        {
            Stream retorno = null;
            try
            {
                // The image id is parsed into an int before the response object and file are
                // fetched.
                int fileId = imageId.Parse<int>("imageId");
                HttpResponse httpResponse = HttpContext.Current.Response;

                // The file is loaded synchronously through DownloadCommand.GetFile. An empty
                // FileName on the result is treated as an unknown file id.
                DownloadCommand.Response result = DownloadCommand.GetFile(fileId);

                if (string.IsNullOrEmpty(result.FileName))
                {
                    throw new ArgumentException("InvalidFileId");
                }

                // The file name is split on dots, and the last piece is used as the extension. For
                // example, "photo.profile.png" gives "png", and a name with no dot gives the whole
                // name.
                var extension = result.FileName.Split('.');

                if (extension.Length > 0)
                {
                    // The extension is turned into a MIME type by File.GetContentType, which sets
                    // the response's content type.
                    var contentType = extension[extension.Length - 1];
                    httpResponse.ContentType = Renlaza.Application.Services.Utils.File.GetContentType(contentType);
                }
                else
                {
                    throw new ArgumentException("InvalidFileName");
                }

                // The original file name is sent in an attachment Content-Disposition header, so
                // clients download the image under that name.
                httpResponse.AddHeader("Content-Disposition", string.Format("attachment; filename=\"{0}\"", result.FileName));
                // Output buffering is turned off so the response is not held in the server buffer
                // before being sent.
                httpResponse.Buffer = false;

                // The stream from the download result is returned as is, and the headers set above
                // apply to it.
                retorno = result.Data;
            }
            catch (Exception ex)
            {
                HandleException(ex, "FailureGetImage", "UserREST", "GetImage");
            }

            return retorno;
        }

        /// <summary>
        /// Método para obtener los tipos de licencias que se pueden agregar en un usuario.
        /// </summary>
        /// <header>
        /// OAUTH token
        /// </header>
        /// <returns>Lista de los tipos de licencias.</returns>
        public GetTypesCommand.Response GetLicensesTypes()
        {
            GetTypesCommand.Response retorno = null;
            try
            {
                // License types need no input, so an empty request is sent directly.
                GetTypesCommand.Request request = new GetTypesCommand.Request();
                retorno = Send(request);
            }
            catch (Exception ex)
            {
                HandleException(ex, "FailureGetLicensesTypes", "UserREST", "GetLicensesTypes");
            }

            return retorno;
        }

        /// <summary>
        /// Obtiene los proyectos disponibles para el usuario actual
        /// </summary>
        /// <header>
        /// OAUTH token
        /// </header>
        /// <param name="request">CIS_LIST</param>
        /// <returns>Lista de los proyectos</returns>
        public GetProjectsCommand.Response GetProjects(GetProjectsCommand.Request request)
        {
            GetProjectsCommand.Response retorno = null;
            try
            {
                // ConsoleType is required here and must parse into a defined RenlazaConsoleType.
                // The typed value is stored in _ConsoleType for the handler.
                request.NotNull("request");
                request.ConsoleType.NotEmpty("consoleType");
                request._ConsoleType = request.ConsoleType.ParseEnum<RenlazaConsoleType>("consoleType");
                request._ConsoleType.EnumDefined("consoleType");

                retorno = Send(request);
            }
            catch (Exception ex)
            {
                HandleException(ex, "FailureGetProjects", "UserREST", "GetProjects");
            }

            return retorno;
        }

        /// <summary>
        /// Metodo para búsqueda de usuarios, puede reducir los resultados usando un criterio de búsqueda, añadiendo así una busqueda con paginación a la busqueda de usuarios
        /// </summary>
        /// <header>
        /// OAUTH token
        /// </header>
        /// <param name="id">ID del ticket</param>
        /// <param name="itemType">Propiedad que define el tipo de ticket</param>
        /// <param name="projectId">ID del proyecto</param>
        /// <param name="criteria">Criterio de búsqueda</param>
        /// <returns>Lista de usuarios filtrados por el parámetro criteria</returns>
        public SearchUsersCommand.Response SearchUsers(string id, string itemType, string projectId, string criteria)
        {
            SearchUsersCommand.Response retorno = null;
            // These three checks run before the try block, so any exception they raise is not
            // passed to HandleException.
            id.NotEmpty("id");
            itemType.NotEmpty("itemType");
            projectId.NotEmpty("projectId");

            // A null criteria is turned into an empty string, so the Filter sent on is never null.
            if (string.IsNullOrEmpty(criteria))
            {
                criteria = string.Empty;
            }

            try
            {
                // All three route values are parsed inside the initializer. The first parse that
                // fails stops the request from being built.
                SearchUsersCommand.Request request = new SearchUsersCommand.Request
                {
                    Filter = criteria,
                    ItemId = id.Parse<int>("itemId"),
                    ItemType = itemType.Parse<RenlazaType>("itemType"),
                    ProjectId = projectId.Parse<int>("projectId")
                };

                retorno = Send(request);
            }
            catch (Exception ex)
            {
                HandleException(ex, "FailureSearchUsers", "UserREST", "SearchUsers");
            }

            return retorno;
        }

        /// <summary>
        /// Permite actualizar la contraseña de un usuario.
        /// </summary>
        /// <header>
        /// OAUTH token
        /// </header>
        /// <param name="request">Solicitud para actualizar la contraseña.</param>
        /// <returns>Objeto de respuesta de la actualización de la contraseña.</returns>
        public UpdatePasswordCommand.Response UpdatePassword(UpdatePasswordCommand.Request request)
        {
            UpdatePasswordCommand.Response retorno = null;
            try
            {
                // Only the new password is checked here. Any other fields of the request are
                // passed to Send unchanged.
                request.NotNull("request");
                request.NewPassword.NotEmpty("NewPassword");

                retorno = Send(request);
            }
            catch (Exception ex)
            {
                HandleException(ex, "FailureUpdatePassword", "UserREST", "UpdatePassword");
            }

            return retorno;
        }

        /// <summary>
        /// Permite actualizar una usuario
        /// </summary>
        /// <header>
        /// OAUTH token
        /// </header>
        /// <param name="id">ID del usuario</param>
        /// <param name="request">Modelo usuario a actualizar</param>
        /// <returns>Modelo usuario actualizado</returns>
        public UpdateCommand.Response UpdateUser(string id, UpdateCommand.Request request)
        {
            Validate validate = new Validate();
            UpdateCommand.Response retorno = null;
            try
            {
                // Unlike AddUser, no Password is required. The id comes from the route and
                // overwrites request.Id.
                request.NotNull("request");
                id.NotEmpty("id");
                request.Id = id.Parse<int>("id");
                request.Name.NotEmpty("Name");
                request.UserName.NotEmpty("UserName");
                request.ConsoleType.NotEmpty("ConsoleType");
                RenlazaConsoleType consoleType = request.ConsoleType.ParseEnum<RenlazaConsoleType>("ConsoleType");
                consoleType.EnumDefined("ConsoleType");
                // This follows the same parse-and-check sequence as AddUser, with capitalized
                // field names in the messages.
                request._RegisterType = request.RegisterType.ParseEnum<RenlazaType>("RegisterType");
                request._RegisterType.EnumDefined("RegisterType");
                // Every update is marked with the Contact related type, whatever the client sent.
                request.Concept = RelatedType.Contact;

                // These are the same import and editability rules as in AddUser, applied in the
                // same order.
                if (!string.IsNullOrEmpty(request.GuidLDAP))
                {
                    request.IsImported = false;
                }

                if (!request.IsImported && !request.IsBuiltin)
                {
                    request.IsEditable = true;
                }

                if (request.ProjectId <= 0)
                {
                    throw new ArgumentException("InvalidProjectId");
                }

                if (!request.StateId.HasValue)
                {
                    throw new ArgumentException("InvalidStateId");
                }

                // This branch mirrors AddUser: only User or UserAgent with the Agent console get
                // through, and both validations run before Send.
                switch (request._RegisterType)
                {
                    case RenlazaType.UserAgent:
                    case RenlazaType.User:
                        if (consoleType.Equals(RenlazaConsoleType.Agent))
                        {
                            validate.InterfaceWithProject(request, request.StateId, request.ProjectId, consoleType, request._RegisterType);
                        }
                        else
                        {
                            throw new ArgumentException("InvalidConsole");
                        }

                        // An empty list replaces null so that additional-field validation always
                        // gets a list.
                        if (request.ListAdditionalField == null)
                        {
                            request.ListAdditionalField = new List<FieldData>();
                        }

                        var consoleTypeCurrent = request.ConsoleType.ParseEnum<RenlazaConsoleType>("ConsoleType");
                        validate.AdditionalFieldsWithProject(request.ListAdditionalField, request.StateId, request.ProjectId, consoleTypeCurrent, request._RegisterType);

                        // The request reaches Send only after the interface and additional fields
                        // have both been validated against the project and state.
                        retorno = Send(request);
                        break;
                    default:
                        throw new ArgumentException("InvalidRegisterType");
                }
            }
            catch (Exception ex)
            {
                HandleException(ex, "FailureUpdateUser", "UserREST", "UpdateUser");
            }

            return retorno;
        }
        #endregion
    }
}

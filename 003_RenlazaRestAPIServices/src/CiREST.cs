using Renlaza.ASMS.Business;
using Renlaza.ASMS.Entities;
using Renlaza.ASMS.Interfaces;
using Renlaza.Common.Configuration;
using Renlaza.Common.Security;
using Renlaza.Common.SSO;
using Renlaza.Common.Util;
using Renlaza.Application.Services;
using Renlaza.Application.Services.AdditionalFields;
using Renlaza.Application.Services.Category;
using Renlaza.Application.Services.Ci;
using Renlaza.Application.Services.Entities;
using Renlaza.Application.Services.File;
using Renlaza.Application.Services.Item;
using Renlaza.Application.Services.Utils;
using static Renlaza.Application.Services.Utils.Generic;
using Renlaza.Rest.API.Infraestructure;
using Renlaza.Rest.API.Services.Util;
using MediatR;
using System;
using System.Collections.Generic;
using System.IO;
using System.ServiceModel.Activation;
using System.ServiceModel.Web;
using System.Threading.Tasks;
using System.Web;
using File = Renlaza.Application.Services.Utils.File;
using GetCommand = Renlaza.Application.Services.Note.GetCommand;
using AddCommand = Renlaza.Application.Services.Ci.AddCommand;
using AddRelationCommand = Renlaza.Application.Services.Ci.AddRelationCommand;
using DeleteCommand = Renlaza.Application.Services.Ci.DeleteCommand;
using DeleteRelationCommand = Renlaza.Application.Services.Ci.DeleteRelationCommand;
using GetRelationsCommand = Renlaza.Application.Services.Ci.GetRelationsCommand;
using GetStatesCommand = Renlaza.Application.Services.Category.GetStatesCommand;
using UpdateCommand = Renlaza.Application.Services.Ci.UpdateCommand;

namespace Renlaza.Rest.API.Services
{
    /// <summary>
    /// Implementación del rest del servicio de CI
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Required)]
    public class CiRest : AuthenticatedWebServiceBase, ICiREST
    {
        #region Public
        /// <summary>
        /// Método para activar una ci
        /// </summary>
        /// <param name="id">id de la ci a activar</param>
        /// <returns>Respuesta a la activación de la ci</returns>
        public ActiveCiCommand.Response ActiveCi(string id)
        {
            ActiveCiCommand.Response response = null;
            try
            {
                ActiveCiCommand.Request request = new ActiveCiCommand.Request()
                {
                    Id = Validator.Parse<int>(id, "id")
                };
                response = Send<ActiveCiCommand.Response>(request);
            }
            catch (Exception exception)
            {
                WebServiceBase.HandleException(exception, "FailureActiveCi", "CiREST", "ActiveCi");
            }

            return response;
        }

        /// <summary>
        /// Método para obtener el qr de la ci
        /// </summary>
        /// <param name="request">Request de GetQR</param>
        /// <returns>Código QR</returns>
        public GenerateQRCommand.Response GetQR(GenerateQRCommand.Request request)
        {
            GenerateQRCommand.Response response = null;
            try
            {
                response = Send<GenerateQRCommand.Response>(request);
            }
            catch (Exception exception)
            {
                WebServiceBase.HandleException(exception, "FailureGetQR", "CiREST", "GetQR");
            }

            return response;
        }

        /// <summary>
        /// Método para obtener los campos adicionales y sus valores.
        /// </summary>
        /// <param name="categoryId">Api de integración. Id de la categoría a obtener campos adicionales</param>
        /// <param name="ciId">Id de la ci a obtener campos adicionales.(Requerida cuando se quiere obtener los campos diligenciados)</param>
        /// <returns>Campos adicionales de la categoría</returns>
        public GetCiAdditionalsFieldsCommand.Response GetAdditionalFieldsIntegration(string categoryId, string ciId)
        {
            // The response starts as an empty object, not null, so a failure handled without
            // rethrowing returns an empty response instead of null.
            GetCiAdditionalsFieldsCommand.Response response = new GetCiAdditionalsFieldsCommand.Response();
            try
            {
                Validator.NotEmpty(categoryId, "categoryId");

                GetCiAdditionalsFieldsCommand.Request request = new GetCiAdditionalsFieldsCommand.Request()
                {
                    ModelId = Validator.Parse<int>(categoryId, "categoryId")
                };

                // The CI id is optional. Without it, the category's fields come back without
                // values.
                if (!string.IsNullOrEmpty(ciId))
                {
                    request.CiId = Validator.Parse<int>(ciId, "ciId");
                }

                response = Send<GetCiAdditionalsFieldsCommand.Response>(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureGetAdditionalFields", "CiREST", "GetAdditionalFields");
            }

            return response;
        }

        /// <summary>
        /// Metodo para agregar una CI
        /// </summary>
        /// <param name="request">Request de la CI</param>
        /// <returns>Respuesta a la creación de la CI</returns>
        public AddCommand.Response AddCi(AddCommand.Request request)
        {
            var validate = new Validate();
            AddCommand.Response response = null;
            try
            {
                Validator.NotNull(request, "request");
                Validator.NotNull(request.TempItemId, "tempItemId");
                // Only negative temporary ids are accepted here. Zero and positive values are
                // rejected, so a temporary item id can never coincide with a stored CI id.
                if (request.TempItemId >= NumericConstants.Zero)
                {
                    throw new ArgumentException("InvalidTempItemId");
                }

                Validator.NotEmpty(request.ConsoleType, "consoleType");
                request._ConsoleType = Validator.ParseEnum<RenlazaConsoleType>(request.ConsoleType, "consoleType");
                Validator.EnumDefined<RenlazaConsoleType>(request._ConsoleType, "consoleType");
                Validator.NotEmpty(request.Name, "name");
                Validator.NotNull(request.CategoryId, "categoryId");

                var integration = PermissionValidator.GetIntegrationInfo();


                //Validar información para el resto de integración.
                if (integration != null)
                {
                    if (integration.Id != null)
                    {
                        if (!string.IsNullOrEmpty(request.InterfaceId))
                        {
                            // Integration callers cannot choose the responsible, state, project or
                            // console. Each is overwritten here, so any values sent in the body
                            // for those fields are ignored.
                            request.ResponsibleId = RenlazaPrincipal.Current.RenlazaIdentity.Id;

                            // The CI starts in the first initial state configured for the
                            // category. If the category has no initial state, the request fails
                            // before anything is saved.
                            var listStatusInitial = Factory.Resolve<IStatus>().ListInitialbyModel(RenlazaType.Ci, (int)request.CategoryId);
                            if (listStatusInitial.Count.Equals(0))
                            {
                                throw new ArgumentException("StateBetweenCategoryAndCiDoesNotExist");
                            }
                            request.StateId = listStatusInitial[0].Id;
                            // The project comes from the integration record. The cast throws if
                            // ProjectId is null, and the exception ends up in the catch below.
                            request.ProjectId = (int)integration.ProjectId;
                            request.ConsoleType = "Administrator";
                            request._ConsoleType = RenlazaConsoleType.Administrator;
                        }
                        else
                        {
                            throw new ArgumentException("ForIntegrationInterfaceIdIsRequired");
                        }
                    }
                }
                // These checks run after the integration branch on purpose, because that branch
                // may be what fills ResponsibleId and StateId. Moving them above it would reject
                // valid integration calls.
                Validator.NotNull(request.ResponsibleId, "responsibleId");
                Validator.NotNull(request.StateId, "stateId");
                Validator.NotNull(request.ListAdditionalField, "listAdditionalField");

                // The casts assume the NotNull checks above have already passed. Reordering them
                // would turn a validation error into an InvalidOperationException.
                if ((int)request.CategoryId <= NumericConstants.Zero)
                {
                    throw new ArgumentException("InvalidCategoryId");
                }
                if ((int)request.StateId <= NumericConstants.Zero)
                {
                    throw new ArgumentException("InvalidStateId");
                }
                if (request.ProjectId <= NumericConstants.Zero)
                {
                    throw new ArgumentException("InvalidProjectId");
                }

                request.Concept = RelatedType.Ci;
                RenlazaConsoleType consoleType = Validator.ParseEnum<RenlazaConsoleType>(request.ConsoleType, 
                    "ConsoleType");
                // Additional fields are validated against the category, state and console. The
                // negative TempItemId is passed where update passes the real id, so temporary
                // files attached before creation can be matched.
                validate.AdditionalFieldsWithModel(request.ListAdditionalField, request.StateId, request.CategoryId, consoleType, RenlazaType.Ci, 
                    request.TempItemId, request.Concept, null);
                response = Send<AddCommand.Response>(request);
            }
            catch (Exception exception)
            {
                // Eliminación de archivos temporales en caso de falla
                File.DeleteTempFiles(RelatedType.Ci, request?.Id, null);
                WebServiceBase.HandleException(exception, "FailureAddCi", "CiREST",
                    "AddCi");
            }

            return response;
        }

        /// <summary>
        /// Metodo para agregar componente a una ci
        /// </summary>
        /// <param name="id">Id de la ci</param>
        /// <param name="request">Request del componente</param>
        /// <returns>Respuesta a la creación del componente de la ci</returns>
        public AddComponentCommand.Response AddComponent(string id, AddComponentCommand.Request request)
        {
            AddComponentCommand.Response response = null;
            try
            {
                Validator.NotEmpty(id, "id");
                Validator.NotNull(request, "request");
                Validator.Validate(request);

                request.Id = Validator.Parse<int>(id, "id");

                response = Send<AddComponentCommand.Response>(request);
            }
            catch (Exception exception)
            {
                WebServiceBase.HandleException(exception, "FailureAddComponent", "CiREST", "AddComponent");
            }

            return response;
        }

        /// <summary>
        /// Metodo para agregar una nota sobre una ci
        /// </summary>
        /// <param name="id">Id de la ci</param>
        /// <param name="request">Data de la nota</param>
        /// <returns>Respuesta a la creación de la nota</returns>
        public Renlaza.Application.Services.Note.AddCommand.Response AddNote(string id, Renlaza.Application.Services.Note.AddCommand.Request request)
        {
            Renlaza.Application.Services.Note.AddCommand.Response response = null;
            try
            {
                Validator.NotEmpty(id, "id");

                request.ItemId = Validator.Parse<int>(id, "id");
                request._ItemType = RenlazaType.Ci;

                Validator.Validate(request);

                response = Send<Renlaza.Application.Services.Note.AddCommand.Response>(request);
            }
            catch (Exception exception)
            {
                WebServiceBase.HandleException(exception, "FailureAddNote", "CiREST", "AddNote");
            }

            return response;
        }

        /// <summary>
        /// Método para agregar una relación a otra ci
        /// </summary>
        /// <param name="id">Id de la ci</param>
        /// <param name="request">Request con dataos dé la relación</param>
        /// <returns>Respuesta a la relación de la ci</returns>
        public AddRelationCommand.Response AddRelation(string id, AddRelationCommand.Request request)
        {
            AddRelationCommand.Response response = null;
            try
            {
                Validator.NotNull(request, "request");
                // NotNull is used rather than NotEmpty, so an empty id gets past this check and
                // fails only when parsed.
                Validator.NotNull(id, "id");

                request.Id = Validator.Parse<int>(id, "id");
                request._RelatedItemType = Validator.ParseEnum<RenlazaType>(request.RelatedItemType, "RelatedItemType");

                switch (request._RelatedItemType)
                {
                    case RenlazaType.Ci:
                    case RenlazaType.Service:
                        // For Ci and Service targets, the reverse flag decides the direction of
                        // the relation, so it is required. Other target types leave _TypeIsReverse
                        // unset.
                        if (string.IsNullOrEmpty(request.TypeIsReverse))
                        {
                            throw new ArgumentException("InvalidValueForIsReverse");
                        }
                        // Validator.Parse is used on this string, so values like "true" and
                        // "false" are accepted.
                        request._TypeIsReverse = Validator.Parse<bool>(request.TypeIsReverse, "TypeIsReverse");
                        break;
                }

                // This check runs after the type-specific checks, so an invalid type or reverse
                // flag is reported before an invalid target id.
                if (request.RelatedItemId <= NumericConstants.Zero)
                {
                    throw new ArgumentException("InvalidRelatedItemId");
                }

                response = Send<AddRelationCommand.Response>(request);
            }
            catch (Exception exception)
            {
                WebServiceBase.HandleException(exception, "FailureAddRelation", "CiREST", "AddRelation");
            }

            return response;
        }

        /// <summary>
        /// Método que asocia a la Ci a uno o varios usuarios
        /// </summary>
        /// <param name="id">Id de la Ci</param>
        /// <param name="userId">Usuario quien desea ser asociado a la Ci</param>
        /// <returns>Respuesta a la modificación de la ci</returns>
        public AssociateUserCommand.Response AssociateUser(string id, string userId)
        {
            AssociateUserCommand.Response response = null;
            try
            {
                Validator.NotEmpty(id, "id");
                Validator.NotEmpty(userId, "userId");

                AssociateUserCommand.Request request = new AssociateUserCommand.Request()
                                                        {
                                                            Id = Validator.Parse<int>(id, "id"),
                                                            UserId = Validator.Parse<int>(userId, "userId")
                                                        };
                // This checks the CI id, not the user, even though the message says InvalidUserId.
                // The user id itself is never range-checked.
                if (request.Id <= NumericConstants.Zero)
                {
                    throw new ArgumentException("InvalidUserId");
                }
                response = Send<AssociateUserCommand.Response>(request);
            }
            catch (Exception exception)
            {
                WebServiceBase.HandleException(exception, "FailureAssociateUser", "CiREST", "AssociateUser");
            }

            return response;
        }

        /// <summary>
        /// Metodo para clonar una ci
        /// </summary>
        /// <param name="id">Id de la ci</param>
        /// <param name="request">Request del clonado</param>
        /// <returns>Respuesta a la creación de la ci</returns>
        public CloneCiCommand.Response CloneCi(string id, CloneCiCommand.Request request)
        {
            CloneCiCommand.Response response = null;
            try
            {
                Validator.NotNull(request, "request");

                // No null check is made on id, so a null or empty id fails only when parsed.
                request.Id = Validator.Parse<int>(id, "id");
                response = Send<CloneCiCommand.Response>(request);
            }
            catch (Exception exception)
            {
                WebServiceBase.HandleException(exception, "FailureCloneCi", "CiREST", "CloneCi");
            }

            return response;
        }
        /// <summary>
        /// Metodo para comparar dos versiones de la misma ci
        /// </summary>
        /// <param name="request">Request con las versiones a comparar</param>
        /// <returns>Respuesta a la comparación de las versiones</returns>
        public CompareBaseLineCommand.Response CompareBaseLine(CompareBaseLineCommand.Request request)
        {
            CompareBaseLineCommand.Response response = null;
            try
            {
                Validator.NotNull(request, "request");

                response = Send<CompareBaseLineCommand.Response>(request);

            }
            catch (Exception exception)
            {
                WebServiceBase.HandleException(exception, "FailureCompareBaseLine", "CiREST", "CompareBaseLine");
            }

            return response;
        }

        /// <summary>
        /// Metodo para eliminar la CI
        /// </summary>
        /// <param name="id">Id de la CI</param>
        /// <param name="request">Request del servicio</param>
        /// <returns>Respuesta de la eliminación de la CI</returns>
        public DeleteCommand.Response DeleteCi(string id, DeleteCommand.Request request)
        {
            DeleteCommand.Response response = null;
            try
            {
                var integration = PermissionValidator.GetIntegrationInfo();

                if (integration != null)
                {
                    if (integration.Id != null)
                    {
                        if (request == null)
                        {
                            request = new DeleteCommand.Request();
                        }
                        request.ProjectId = (int)integration.ProjectId;
                    }
                }

                Validator.NotNull(request, "request");

                request.Id = Validator.Parse<int>(id, "id");
                // This also rejects an integration record whose project is zero or negative.
                if (request.ProjectId <= NumericConstants.Zero)
                {
                    throw new ArgumentException("InvalidProjectId");
                }
                response = Send<DeleteCommand.Response>(request);
            }
            catch (Exception exception)
            {
                WebServiceBase.HandleException(exception, "FailureDeleteCi", "CiREST", "DeleteCi");
            }

            return response;
        }

        /// <summary>
        /// Método para eliminar una relación a otra ci
        /// </summary>
        /// <param name="id">Id de la ci</param>
        /// <param name="relatedItemType">Tipo de item de la relación</param>
        /// <param name="relatedItemId">Id de la relación</param>
        /// <param name="relationTypeId">Id de la causa</param>
        /// Api de integración. <param name="isReverse">Relación reversa o no</param>
        /// <returns>Respuesta a la modificación de la ci</returns>
        public DeleteRelationCommand.Response DeleteRelation(string id, string relatedItemType, string relatedItemId, string relationTypeId, string isReverse)
        {
            DeleteRelationCommand.Response response = null;
            try
            {
                Validator.NotEmpty(id, "id");
                Validator.NotEmpty(relatedItemId, "relatedItemId");
                Validator.NotEmpty(relatedItemType, "relatedItemType");

                DeleteRelationCommand.Request request = new DeleteRelationCommand.Request()
                {
                    Id = Validator.Parse<int>(id, "id"),
                    RelatedItemId = Validator.Parse<int>(relatedItemId, "relatedItemId"),
                    _RelatedItemType = Validator.Parse<RenlazaType>(relatedItemType, "relatedItemType")
                };

                // Ci and Service relations are identified by cause and direction, and the listed
                // types by cause only. Any other type is sent without a cause.
                switch (request._RelatedItemType)
                {
                    case RenlazaType.Ci:
                    case RenlazaType.Service:
                        Validator.NotEmpty(relationTypeId, "relationTypeId");
                        Validator.NotEmpty(isReverse, "IsReverse");
                        request.RelationTypeId = Validator.Parse<int>(relationTypeId, "relationTypeId");
                        request._TypeIsReverse = Validator.Parse<bool>(isReverse, "isReverse");
                        break;
                    case RenlazaType.Provider:
                    case RenlazaType.Laboratory:
                    case RenlazaType.HomogeneousLicense:
                    case RenlazaType.Category:
                    case RenlazaType.Task:
                    case RenlazaType.Project:
                    case RenlazaType.Unit:
                    case RenlazaType.Article:
                        Validator.NotEmpty(relationTypeId, "relationTypeId");
                        request.RelationTypeId = Validator.Parse<int>(relationTypeId, "RelationTypeId");
                        break;
                }

                response = Send<DeleteRelationCommand.Response>(request);
            }
            catch (Exception exception)
            {
                WebServiceBase.HandleException(exception, "FailureDeleteRelatedCi", "CiREST", "DeleteRelation");
            }

            return response;
        }

        /// <summary>
        /// Método que desasocia a la Ci a uno o varios usuarios
        /// </summary>
        /// <param name="id">Id de la Ci</param>
        /// <param name="userId">Usuario quien desea ser desasociado  de la Ci</param>
        /// <returns>Respuesta a la modificación de la ci</returns>
        public DisassociateUserCommand.Response DisassociateUser(string id, string userId)
        {
            DisassociateUserCommand.Response response = null;
            try
            {
                Validator.NotEmpty(id, "id");
                Validator.NotEmpty(userId, "userId");

                DisassociateUserCommand.Request request = new DisassociateUserCommand.Request()
                {
                    Id = Validator.Parse<int>(id, "id"),
                    UserId = Validator.Parse<int>(userId, "userId")
                };

                // This repeats AssociateUser: the message names the user, but the check is on the
                // CI id.
                if (request.Id <= NumericConstants.Zero)
                {
                    throw new ArgumentException("InvalidUserId");
                }

                response = Send<DisassociateUserCommand.Response>(request);
            }
            catch (Exception exception)
            {
                WebServiceBase.HandleException(exception, "FailureDisassociateUser", "CiREST", "DisassociateUser");
            }

            return response;
        }

        /// <summary>
        /// Método para realizar la consulta de los campos adicionales
        /// </summary>
        /// <param name="request">Request con los datos de la consulta de campos adicionales</param>
        /// <returns>Campos adicionales de la ci</returns>

        public GetAdditionalsFieldsCommand.Response GetAdditionalFields(GetAdditionalsFieldsCommand.Request request)
        {
            GetAdditionalsFieldsCommand.Response response = null;
            try
            {
                if (request != null)
                {
                    // A state is only required when no CI id is given, that is, when the fields
                    // are asked for a CI that does not exist yet.
                    if (request.Id == null && request.StateId <= NumericConstants.Zero)
                    {
                        throw new ArgumentException("InvalidStateId");
                    }

                    Validator.NotEmpty(request.ConsoleType, "ConsoleType");
                    request._ConsoleType = Validator.ParseEnum<RenlazaConsoleType>(request.ConsoleType, "ConsoleType");
                    Validator.EnumDefined<RenlazaConsoleType>(request._ConsoleType, "ConsoleType");
                    // The item type is fixed to Ci before Validate, so a caller cannot ask for
                    // another type's fields through this endpoint.
                    request._ItemType = RenlazaType.Ci;


                    Validator.Validate(request);
                    response = Send<GetAdditionalsFieldsCommand.Response>(request);
                }
                else
                {
                    throw new ArgumentException("RequestNeedsSomeArguments");
                }
            }
            catch (Exception exception)
            {
                WebServiceBase.HandleException(exception, "FailureGetAdditionalFields", "CiREST", "GetAdditionalFields");
            }

            return response;
        }
        /// <summary>
        /// Método que consulta los usuarios asociados a una ci
        /// </summary>
        /// <param name="id">Id de la Ci</param>
        /// <param name="projectId">Id del proyecto</param>
        /// <returns>Usuarios asociados a la ci</returns>
        public GetAssociateUsersCommand.Response GetAssociatedUsers(string id, string projectId)
        {
            GetAssociateUsersCommand.Response response = null;
            try
            {
                Validator.NotEmpty(id, "id");
                Validator.NotEmpty(projectId, "projectId");

                GetAssociateUsersCommand.Request request = new GetAssociateUsersCommand.Request()
                {
                    Id = Validator.Parse<int>(id, "id"),
                    ProjectId = Validator.Parse<int>(projectId, "projectId")
                };

                response = Send<GetAssociateUsersCommand.Response>(request);
            }
            catch (Exception exception)
            {
                WebServiceBase.HandleException(exception, "FailureGetAssociateUsers", "CiREST", "GetAssociateUsers");
            }

            return response;
        }

        /// <summary>
        /// Método para obtener las categorias
        /// </summary>
        /// <returns>Categorías de las cis</returns>
        public GetCategoryByItemTypeCommand.Response GetCategories()
        {
            GetCategoryByItemTypeCommand.Response response = null;
            try
            {
                var request = new GetCategoryByItemTypeCommand.Request()
                {
                    ItemType = RenlazaType.Ci
                };

                response = Send<GetCategoryByItemTypeCommand.Response>(request);
            }
            catch (Exception exception)
            {
                WebServiceBase.HandleException(exception, "FailureGetCategoryByItemType",
                    "CiREST", "GetCategoryByItemType");
            }

            return response;
        }

        /// <summary>
        /// Método para recuperar las causas de relación disponibles
        /// </summary>
        /// <param name="relatedItemType">Tipo de item de la relación</param>
        /// <param name="language">Idioma de consulta</param>
        /// <returns>Responde a la consulta de las causas de relación</returns>
        public GetCausesRelationCommand.Response GetCausesOfRelation(string relatedItemType, string language)
        {
            GetCausesRelationCommand.Response response = null;

            try
            {
                // The language defaults to "ESP" when it is missing.
                if (string.IsNullOrEmpty(language))
                {
                    language = "ESP";
                }

                GetCausesRelationCommand.Request request = new GetCausesRelationCommand.Request
                {
                    ItemType = RenlazaType.Ci,
                    RelatedItemType = Validator.ParseEnum<RenlazaType>(relatedItemType, "relatedItemType"),
                    Language = Validator.Parse<Language>(language, "language")
                };

                response = Send<GetCausesRelationCommand.Response>(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureGetCausesOfRelation", "CiREST", "GetCausesOfRelation");
            }

            return response;
        }

        /// <summary>
        /// Metodo para obtener los tipos de relación que se pueden realizar con las cis.
        /// </summary>
        /// <returns>Los tipos de relación que tiene una ci</returns>
        public GetItemTypeToRelateCommand.Response GetCiRelationType(string language)
        {
            GetItemTypeToRelateCommand.Response response = null;

            try
            {
                if (string.IsNullOrEmpty(language))
                {
                    language = "ESP";
                }

                GetItemTypeToRelateCommand.Request request = new GetItemTypeToRelateCommand.Request
                {
                    ItemType = RenlazaType.Ci,
                    Relatedtype = RelatedType.LevelService,
                    Language = Validator.Parse<Language>(language, "language")
                };

                response = Send<GetItemTypeToRelateCommand.Response>(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureGetCiRelationType", "CiREST", "GetCiRelationType");
            }

            return response;
        }
        /// <summary>
        /// Método para recuperar los componentes asociados a una ci
        /// </summary>
        /// Api de integración. <param name="id">Id de la Ci</param>
        /// <returns>Componentes de una ci</returns>
        public GetComponentsCommand.Response GetComponents(string id)
        {
            GetComponentsCommand.Response response = null;

            try
            {
                GetComponentsCommand.Request request = new GetComponentsCommand.Request()
                {
                    Id = Validator.Parse<int>(id, "id")
                };

                response = Send<GetComponentsCommand.Response>(request);
            }
            catch (Exception exception)
            {
                WebServiceBase.HandleException(exception, "FailureGetComponents", "CiREST", "GetComponents");
            }

            return response;
        }

        /// <summary>
        /// Método que consulta la depreciación de una ci
        /// </summary>
        /// <param name="id">Id de la Ci</param>
        /// Api de integración. <param name="request">Request con el periodo de la depreciación (Anual / Mensual)</param>
        /// <returns>Respuesta a la depreciación de la ci</returns>
        public GetDepreciationCommand.Response GetDepreciation(string id, GetDepreciationCommand.Request request)
        {
            int periodType = 0;
            GetDepreciationCommand.Response response = null;

            // These checks sit outside the try block. A null request or an empty period throws
            // straight to the WCF layer instead of going through HandleException.
            Validator.NotNull(request, "request");
            Validator.NotEmpty(request.Period, "Period");

            try
            {
                // The period is matched case-insensitively. For example, "annual" maps to 1 and
                // "Monthly" maps to 2, and any other text is rejected.
                switch (request.Period.ToUpper())
                {
                    case "ANNUAL":
                        periodType = 1;
                        break;

                    case "MONTHLY":
                        periodType = 2;
                        break;

                    default:
                        throw new ArgumentException("InvalidDepreciationPeriod");
                }

                request.Id = Validator.Parse<int>(id, "id");
                request.DepreciationPeriod = periodType;

                response = Send<GetDepreciationCommand.Response>(request);
            }
            catch (Exception exception)
            {
                WebServiceBase.HandleException(exception, "FailureGetDepreciation", "CiREST", "GetDepreciation");
            }

            return response;
        }

        /// <summary>
        /// Método para recuperar una ci
        /// </summary>
        /// Api de integración. <param name="id">Id de la ci</param>
        /// Api de integración. <param name="baseLineId">Id de la linea base de la ci</param>
        /// Api de integración. <param name="language">Idioma a consultar</param>
        /// <returns>Respuesta con el servicio</returns>
        public GetDetailCommand.Response GetDetail(string id, string baseLineId, string language)
        {
            GetDetailCommand.Response response = null;

            try
            {
                GetDetailCommand.Request request = new GetDetailCommand.Request();

                if (string.IsNullOrEmpty(language))
                {
                    language = "ESP";
                }
                request.Language = Validator.ParseEnum<Language>(language, "Language");

                // The id takes precedence. When both id and baseLineId are given, baseLineId is
                // ignored, and at least one of them is required.
                if (!string.IsNullOrEmpty(id))
                {
                    request.Id = Validator.Parse<int>(id, "id");
                }
                else if (!string.IsNullOrEmpty(baseLineId))
                {
                    request.BaseLineId = Validator.Parse<int>(baseLineId, "baseLineId");
                }
                else
                {
                    throw new ArgumentException("NeedsSomeArgument");
                }

                Validator.Validate(request);
                // Ejecución del servicio que devuelve los resultados de la busqueda
                response = Send<GetDetailCommand.Response> (request);
            }
            catch (Exception exception)
            {
                WebServiceBase.HandleException(exception, "FailureGetDetail", "CiREST", "GetDetail");
            }

            return response;
        }
        /// <summary>
        /// Método para obtener los archivos
        /// </summary>
        /// <param name="id">Id de la ci</param>
        /// <param name="itemType">Tipo de item a consultar los archivos</param>
        /// <param name="uploadType">Tipo de carga de los archivos</param>
        /// <param name="additionalFieldId">Id del campo adicional</param>
        /// <returns>Lista de archivos de la ci</returns>
        public GetFilesCommand.Response GetFiles(string id, string itemType, string uploadType, string additionalFieldId)
        {
            GetFilesCommand.Response response = null;
            try
            {
                Validator.NotEmpty(id, "id");
                Validator.NotEmpty(itemType, "type");
                Validator.NotEmpty(uploadType, "uploadType");

                GetFilesCommand.Request request = new GetFilesCommand.Request();

                request.Concept = RelatedType.Ci;
                request.Id = Validator.Parse<int>(id, "id");
                request.ItemType = Validator.ParseEnum<RenlazaType>(itemType, "type");
                request.UploadType = Validator.ParseEnum<UploadType>(uploadType, "uploadType");
                Validator.EnumDefined(request.UploadType, "uploadType");
                Validator.EnumDefined(request.ItemType, "type");

                switch (request.UploadType)
                {
                    case UploadType.AdditionalFields:
                        // Files of additional fields may only be fetched with an id of zero or
                        // below, meaning a record not yet saved. A positive id is rejected for
                        // this upload type.
                        if (request.Id > NumericConstants.Zero)
                        {
                            throw new ArgumentException("InvalidGetFiles");
                        }
                        if (string.IsNullOrEmpty(additionalFieldId))
                        {
                            throw new ArgumentException("InvalidAdditionalFieldId");
                        }
                        request.AdditionalFieldId = Validator.Parse<int>(additionalFieldId, "additionalFieldId");
                        break;
                }

                // The item type is checked after the upload-type rules, so both restrictions
                // apply. Only Ci and Service items reach the handler.
                switch (request.ItemType)
                {
                    case RenlazaType.Ci:
                    case RenlazaType.Service:
                        response = Send<GetFilesCommand.Response>(request);
                        break;

                    default:
                        throw new ArgumentException("InvalidItemType");
                }
            }
            catch (Exception exception)
            {
                WebServiceBase.HandleException(exception, "FailureGetFiles", "CiREST", "GetFiles");
            }

            return response;
        }
        /// <summary>
        /// Método para recuperar el historico de una ci
        /// </summary>
        /// <param name="id">Id de la ci a obtener el historico</param>
        /// <param name="isClosed">Indica si registro obtener el historico cerrados o no</param>
        /// <param name="consoleType">Indica desde donde se consume el servicio</param>
        /// <param name="language">Indica el lenguaje del servicio</param>
        /// <returns>Respuesta con el servicio</returns>
        public GetCommand.Response GetHistory(string id, string isClosed, string consoleType, string language)
        {
            GetCommand.Response response = null;

            try
            {
                Validator.NotEmpty(id, "id");
                Validator.NotEmpty(consoleType, "consoleType");
            
                GetCommand.Request request = new GetCommand.Request();

                // A missing isClosed flag is treated as "false", so open history is returned by
                // default.
                if (string.IsNullOrEmpty(isClosed))
                {
                    isClosed = "false";
                }

                if (string.IsNullOrEmpty(language))
                {
                    request.Language = "ESP";
                }
                else
                {
                    request.Language = language;
                }
                request._ItemType = RenlazaType.Ci;
                request.ItemId = Validator.Parse<int>(id, "id");
                request.Closed = Validator.Parse<bool>(isClosed, "isClosed");
                request._ConsoleType = Validator.ParseEnum<RenlazaConsoleType>(consoleType, "consoleType");
                Validator.EnumDefined<RenlazaConsoleType>(request._ConsoleType, "consoleType");

                // Ejecución del servicio que devuelve los resultados de la busqueda
                response = Send<GetCommand.Response>(request);
            }
            catch (Exception exception)
            {
                WebServiceBase.HandleException(exception, "FailureGetHistory", "CiREST", "GetHistory");
            }

            return response;
        }
        /// <summary>
        /// Metodo para obtener una imagen
        /// </summary>
        /// <param name="imageId">Id de la imagen</param>
        /// <returns>Flujo con los datos de la imagen</returns>
        public async Task<Stream> GetImage(string imageId)
        {
            Stream response = null;
            try
            {
                int fileId = Validator.Parse<int>(imageId, "imageId");
                var httpResponse = HttpContext.Current.Response;
                // GetImage is async but awaits nothing, so it runs synchronously on the request
                // thread.
                var file = DownloadCommand.GetFile(fileId);

                if (string.IsNullOrEmpty(file.FileName))
                {
                    throw new ArgumentException("InvalidFileId");
                }
                // The extension is the text after the last dot. For example, "a.b.png" gives
                // "png". Split always returns at least one element, so the else branch is never
                // reached, and a name with no dot passes the whole name as the extension.
                string[] extensions = file.FileName.Split('.');
                if (extensions.Length != NumericConstants.Zero)
                {
                    var contentType = extensions[extensions.Length - NumericConstants.One];
                    httpResponse.ContentType = File.GetContentType(contentType);
                }
                else
                {
                    throw new ArgumentException("InvalidFileName");
                }

                httpResponse.AddHeader("Content-Disposition", string.Format("attachment; filename=\"{0}\"", file.FileName));
                // Output buffering is turned off so the image stream goes to the client as it is
                // read, instead of being held whole in memory.
                httpResponse.Buffer = false;
                response = file.Data;
            }
            catch (Exception exception)
            {
                WebServiceBase.HandleException(exception, "FailureGetImage", "CiREST", "GetImage");
            }

            return response;
        }

        /// <summary>
        /// Método para recuperar las Cis
        /// </summary>
        /// <param name="request">Request del servicio</param>
        /// <returns>Respuesta con el servicio</returns>
        public GetCIsCommand.Response GetList(GetCIsCommand.Request request)
        {
            GetCIsCommand.Response response = null;

            try
            {
                if (request == null)
                {
                    throw new ArgumentException("RequestNeedsSomeArguments");
                }

                var integration = PermissionValidator.GetIntegrationInfo();

                if (integration != null)
                {
                    if (integration.Id != null)
                    {
                        // Integration callers are limited to the integration's project and the "Opened"
                        // repository. Whatever projects and repository they send are replaced.
                        request.Projects = new List<GetCIsCommand.Projects>
                        {
                            new GetCIsCommand.Projects()
                            {
                                Id = (int)integration.ProjectId
                            }
                        };

                        request.Repository = "Opened";
                    }
                }

                Validator.NotNull(request.Projects, "projects");
                Validator.NotNull(request.Repository, "repository");

                request._Repository = Validator.ParseEnum<RepositoryType>(request.Repository, "repository");
                Validator.EnumDefined<RepositoryType>(request._Repository, "repository");

                // The item types are always replaced with Ci alone, so a caller cannot list other
                // item types through this endpoint.
                request.Types = new List<GetCIsCommand.Type>
                {
                new GetCIsCommand.Type()
                {
                    ItemType = RenlazaType.Ci
                }

                };
                // Ejecución del servicio que devuelve los resultados de la busqueda
                response = Send<GetCIsCommand.Response>(request);
            }
            catch (Exception exception)
            {
                WebServiceBase.HandleException(exception, "FailureGetList", "CiREST", "GetList");
            }


            return response;
        }
        /// <summary>
        ///  Método para recuperar la informacion del cmdb de un pc en estado Online
        /// </summary>
        /// <param name="id">Id de la ci</param>
        /// <returns>Información de la ci y debserviceplus</returns>
        public GetPcBrowserCommand.Response GetPcBrowser(string id)
        {
            GetPcBrowserCommand.Response response = null;

            try
            {
                GetPcBrowserCommand.Request request = new GetPcBrowserCommand.Request()
                {
                    Id = Validator.Parse<int>(id, "id")
                };

                response = Send<GetPcBrowserCommand.Response>(request);
            }
            catch (Exception exception)
            {
                WebServiceBase.HandleException(exception, "FailureGetPcBrowser", "CiREST", "GetPcBrowser");
            }

            return response;
        }
        /// <summary>
        /// Método para recuperar las relaciones de una ci
        /// </summary>
        /// <param name="id">Identificador de la ci</param>
        /// <param name="relatedType">Tipo de relación</param>
        /// <param name="relatedItemType">Tipo de item de la relación</param>
        /// <param name="repository">Repositorio donde se recuperarán los registros</param>
        /// <param name="relationTypeId">Identificador del tipo de relación</param>
        /// Api de integración. <param name="isReverse">Relación reversa o no</param>
        /// Api de integración. <param name="baseLineId">Id de la línea base en caso de que la consulta sea sobre el repositorio línea base</param>
        /// <param name="language">Idioma de consulta</param>
        /// <returns>Lista de registros de la relación realizada</returns>
        public GetRelationsCommand.Response GetRelations(string id, string relatedType, string relatedItemType, string repository, string relationTypeId,
            string isReverse, string baseLineId,string language)
        {
            GetRelationsCommand.Response response = null;

            try
            {
                Validator.NotEmpty(id, "id");
                Validator.NotEmpty(relatedType, "relatedType");
                Validator.NotEmpty(repository, "repository");

                GetRelationsCommand.Request request = new GetRelationsCommand.Request();

                request.RelatedType = Validator.ParseEnum<RelatedType>(relatedType, "relatedType");
                request.Repository = Validator.ParseEnum<RepositoryType>(repository, "repository");
                Validator.EnumDefined<RepositoryType>(request.Repository, "repository");

                request.Id = Validator.Parse<int>(id, "id");

                if (string.IsNullOrEmpty(language))
                {
                    // "Esp" differs in case from the "ESP" default used elsewhere, so ParseEnum
                    // must match case-insensitively for this default to parse.
                    language = "Esp";
                }
                request.Language = Validator.ParseEnum<Language>(language, "language");

                if (!string.IsNullOrEmpty(relationTypeId))
                {
                    request.RelationTypeId = Validator.Parse<int>(relationTypeId, "relationTypeId");
                }

                if (!string.IsNullOrEmpty(relatedItemType))
                {
                    request.RelatedItemType = relatedItemType;
                    request._RelatedItemType = Validator.ParseEnum<RenlazaType>(relatedItemType,
                        "relatedItemType");
                    Validator.EnumDefined<RenlazaType>(request._RelatedItemType, "relatedItemType");

                    switch (request._RelatedItemType)
                    {
                        case RenlazaType.Provider:
                        case RenlazaType.Laboratory:
                        case RenlazaType.HomogeneousLicense:
                        case RenlazaType.Category:
                            break;
                        case RenlazaType.Unit:
                            break;
                        case RenlazaType.Article:
                            break;
                        case RenlazaType.Project:
                            // For Project, Ci and Service relations, the reverse flag is read only
                            // when a cause was given. In that case isReverse must parse as a bool,
                            // so a cause without a direction fails.
                            if (!string.IsNullOrEmpty(relationTypeId))
                            {
                                request.TypeIsReverse = Validator.Parse<bool>(isReverse, "isReverse");
                            }
                            break;
                        case RenlazaType.Ci:
                        case RenlazaType.Service:
                            if (!string.IsNullOrEmpty(relationTypeId))
                            {
                                request.TypeIsReverse = Validator.Parse<bool>(isReverse, "isReverse");
                            }
                            if (!string.IsNullOrEmpty(baseLineId))
                            {
                                request.BaseLineId = Validator.Parse<int>(baseLineId, "baseLineId");
                            }
                            break;
                        case RenlazaType.Incident:
                        case RenlazaType.Problem:
                        case RenlazaType.Request:
                            // For Incident, Problem and Request relations, the repository becomes
                            // the closed flag. Any other repository leaves IsClosed at its
                            // default.
                            switch (request.Repository)
                            {
                                case RepositoryType.Open:
                                    request.IsClosed = false;
                                    break;
                                case RepositoryType.Closed:
                                    request.IsClosed = true;
                                    break;
                            }
                            break;

                        // Related-item types not listed here are rejected. An empty
                        // relatedItemType skips this filter entirely.
                        default:
                            throw new ArgumentException("InvalidRelatedItemType");
                    }
                }

                // Ejecución del servicio que devuelve los resultados de la busqueda
                response = Send<GetRelationsCommand.Response>(request);
            }
            catch (Exception exception)
            {
                // The exception is logged under "ArticleREST" / "GetRelatedArticles", not under
                // this method's name, so log searches for GetRelations under CiREST will not find
                // these failures.
                WebServiceBase.HandleException(exception, "FailureGetRelations", "ArticleREST", "GetRelatedArticles");
            }

            return response;
        }
        /// <summary>
        /// Metodo para consultar el url del grafo o template de relaciones
        /// </summary>
        /// <param name="id">Id de la ci a consultar</param>
        /// <param name="itemType">Tipo del item origen</param>
        /// <param name="relatedItemType">Tipo del item destino</param>
        /// <returns>Response con el url a donde redireccionar</returns>
        public GetURLRelationsCommand.Response GetGraphURL(string id, string itemType, string relatedItemType)
        {
            GetURLRelationsCommand.Response response = null;
            try
            {
                Validator.NotEmpty(id, "id");
                Validator.NotEmpty(itemType, "itemType");
                Validator.NotEmpty(relatedItemType, "relatedItemType");

                GetURLRelationsCommand.Request request = new GetURLRelationsCommand.Request();

                request.ItemType = Validator.ParseEnum<RenlazaType>(itemType, "itemType");
                request.RelatedItemType = Validator.ParseEnum<RenlazaType>(relatedItemType, "relatedItemType");
                Validator.EnumDefined<RenlazaType>(request.ItemType, "itemType");
                Validator.EnumDefined<RenlazaType>(request.RelatedItemType, "relatedItemType");
                // Any parse failure is replaced by InvalidCiId, so the caller sees that code
                // instead of the validator's own message.
                try
                {
                    request.Id = Validator.Parse<int>(id, "id");
                }
                catch
                {
                    throw new ArgumentException("InvalidCiId");
                }

                // Only Ci and Service are accepted on both sides of the graph, and every other
                // pair is rejected.
                switch (request.ItemType)
                {
                    case RenlazaType.Ci:
                    case RenlazaType.Service:
                        switch (request.RelatedItemType)
                        {
                            case RenlazaType.Ci:
                            case RenlazaType.Service:
                            response = Send<GetURLRelationsCommand.Response>(request);
                            break;

                            default:
                                throw new ArgumentException("InvalidItemType");

                        }
                        break;
                    default:
                        throw new ArgumentException("InvalidItemType");
                }
            }
            catch (Exception exception)
            {
               WebServiceBase.HandleException(exception, "FailureGetGraphURL", "CiREST", "GetGraphURL");
            }

            return response;
        }

        /// <summary>
        /// Método para obtener los estados por categoria
        /// </summary>
        /// <param name="categoryId">Id de la categoría</param>
        /// <param name="initialStateId">Id del estado del cual desea obtener los hijos</param>
        /// <returns>Estados de la categoría</returns>
        public GetStatesCommand.Response GetStatesByCategory(string categoryId, string initialStateId)
        {
            GetStatesCommand.Response response = null;
            try
            {
                GetStatesCommand.Request request = new GetStatesCommand.Request()
                {
                    CategoryId = Validator.Parse<int>(categoryId, "categoryId")
                };

                // When no initial state is given, InitialStateId stays at its default, and the
                // handler decides which states of the category to return.
                if (!string.IsNullOrEmpty(initialStateId))
                {
                    request.InitialStateId = Validator.Parse<int>(initialStateId, "initialStateId");
                }

                response = Send<GetStatesCommand.Response>(request);
            }
            catch (Exception exception)
            {
                WebServiceBase.HandleException(exception, "FailureGetStatesByCategory",
                    "CiREST", "GetStatesByCategory");
            }

            return response;
        }

        /// <summary>
        /// Método para inactivar una Ci
        /// </summary>
        /// <param name="id">Id de la Ci</param>
        /// <returns></returns>
        public InactiveCiCommand.Response InactiveCi(string id)
        {
            InactiveCiCommand.Response response = null;

            try
            {
                InactiveCiCommand.Request request = new InactiveCiCommand.Request()
                {
                    Id = Validator.Parse<int>(id, "id")
                };

                response = Send<InactiveCiCommand.Response>(request);
            }
            catch (Exception exception)
            {
                WebServiceBase.HandleException(exception, "FailureInactiveCi",
                    "CiREST", "InactiveCi");
            }

            return response;
        }

        /// <summary>
        /// Método para reabrir una Ci
        /// </summary>
        /// <param name="id">Id de la Ci</param>
        /// <returns></returns>
        public OpenCiCommand.Response OpenCi(string id)
        {
            OpenCiCommand.Response response = null;

            try
            {
                Validator.NotEmpty(id, "id");

                OpenCiCommand.Request request = new OpenCiCommand.Request()
                {
                    Id = Validator.Parse<int>(id, "id")
                };

                response = Send<OpenCiCommand.Response>(request);
            }
            catch (Exception exception)
            {
                WebServiceBase.HandleException(exception, "FailureOpenCi", "CiREST", "OpenCi");
            }

            return response;
        }

        /// <summary>
        /// Método para re asignar el responsable de la ci
        /// </summary>
        /// <param name="id">Id de la ci</param>
        /// <param name="responsibleId">Id del nuevo responsaable</param>
        /// <returns>Respuesta de la re asignación del responsable</returns>
        public ReAsignResponsibleCommand.Response ReAsignResponsible(string id, string responsibleId)
        {
            ReAsignResponsibleCommand.Response response = null;
            try
            {
                // NotNull allows an empty string here, and an empty id then fails inside Parse
                // instead of in this check.
                Validator.NotNull(id, "id");
                Validator.NotNull(responsibleId, "responsibleId");

                ReAsignResponsibleCommand.Request request = new ReAsignResponsibleCommand.Request()
                {
                    Id = Validator.Parse<int>(id, "id"),
                    ResponsibleId = Validator.Parse<int>(responsibleId, "responsibleId")
                };

                response = Send<ReAsignResponsibleCommand.Response>(request);
            }
            catch (Exception exception)
            {
                WebServiceBase.HandleException(exception, "FailureReAsignResponsible", "CiREST", "ReAsignResponsible");
            }

            return response;
        }
        /// <summary>
        /// Metodo para restaurar una línea base de la ci
        /// </summary>
        /// <param name="id">Id de la ci</param>
        /// <returns>Respuesta a la restauración de la línea base de la ci</returns>
        public RestoreBaseLineCommand.Response RestoreBaseLine(string id)
        {
            RestoreBaseLineCommand.Response response = null;
            try
            {
                Validator.NotEmpty(id, "id");
                RestoreBaseLineCommand.Request request = new RestoreBaseLineCommand.Request()
                {
                    Id = Validator.Parse<int>(id, "id")
                };

                response = Send<RestoreBaseLineCommand.Response>(request);
            }
            catch (Exception exception)
            {
                WebServiceBase.HandleException(exception, "FailureRestoreBaseLine", "CiREST", "RestoreBaseLine");
            }

            return response;
        }

        /// <summary>
        /// Método para realizar la consulta de las cis diponibles para la asociacion
        /// </summary>
        /// <param name="id">Identificador del item</param>
        /// <param name="projectId">Identificador del proyecto donde serán buscadas las cis</param>
        /// <param name="cause">Identificador de la causa de la relación</param>
        /// Api de integración. <param name="criteria">Filtro de la busqueda</param>
        /// <returns>Lista de cis</returns>
        public SearchCiCommand.Response SearchCi(string id, string projectId, string cause, string criteria)
        {
            SearchCiCommand.Response response = null;
            try
            {
                Validator.NotEmpty(id, "id");
                Validator.NotEmpty(projectId, "projectId");
                Validator.NotEmpty(cause, "cause");

                SearchCiCommand.Request request = new SearchCiCommand.Request()
                {
                    Filter = criteria,
                    Id = Validator.Parse<int>(id, "id"),
                    ProjectId = Validator.Parse<int>(projectId, "projectId"),
                    RelationTypeId = Validator.Parse<int>(cause, "cause"),
                    RelatedItemType = RenlazaType.Ci
                };
                // Ids, project and cause must all be positive. Zero is rejected as well as
                // negative values.
                if (request.Id <= NumericConstants.Zero)
                {
                    throw new ArgumentException("InvalidCiId");
                }
                if (request.ProjectId <= NumericConstants.Zero)
                {
                    throw new ArgumentException("InvalidProjectId");
                }
                if (request.RelationTypeId <= NumericConstants.Zero)
                {
                    throw new ArgumentException("InvalidRelationCauseId");
                }

                response = Send<SearchCiCommand.Response>(request);
            }
            catch (Exception exception)
            {
                WebServiceBase.HandleException(exception, "FailureSearchCi", "CiREST", "SearchCi");
            }

            return response;
        }

        /// <summary>
        /// Método para consultar entidades para la relación completa
        /// </summary>
        /// <param name="id">Id del item</param>
        /// <param name="projectId">Id del proyecto</param>
        /// <param name="documents">Tipo de documento</param>
        /// <param name="criteria">Criterio de búsqueda</param>
        /// <returns>Lista de documentos</returns>
        public SearchDocumentsCommand.Response SearchDocuments(string id, string projectId, string documents, string criteria)
        {
            SearchDocumentsCommand.Response response = null;
            try
            {
                Validator.NotEmpty(id, "id");
                Validator.NotEmpty(projectId, "projectId");
                Validator.NotEmpty(documents, "documents");

                // A null criteria becomes an empty string, so the handler always receives a
                // non-null filter.
                if (string.IsNullOrEmpty(criteria))
                {
                    criteria = string.Empty;
                }

                SearchDocumentsCommand.Request request = new SearchDocumentsCommand.Request()
                {
                    Id = Validator.Parse<int>(id, "id"),
                    DocumentType = Validator.ParseEnum<RenlazaType>(documents, "documents"),
                    Filter = criteria,
                    ProjectId = Validator.Parse<int>(projectId, "projectId")
                };
                Validator.EnumDefined<RenlazaType>(request.DocumentType, "documents");
                
                if (request.ProjectId <= NumericConstants.Zero)
                {
                    throw new ArgumentException("InvalidProjectId");
                }

                // Only License, Contract and Warranty documents can be searched. The exception is
                // logged under the names SearchSupport and SearchAccountingSupport.
                switch (request.DocumentType)
                {
                    case RenlazaType.License:
                    case RenlazaType.Contract:
                    case RenlazaType.Warranty:
                        response = Send<SearchDocumentsCommand.Response>(request);
                        break;
                    default:
                        throw new ArgumentException("InvalidSupportType");
                }
            }
            catch (Exception exception)
            {
                WebServiceBase.HandleException(exception, "FailureSearchSupport", "CiREST", "SearchAccountingSupport");
            }

            return response;
        }

        /// <summary>
        /// Método para actualizar una ci
        /// </summary>
        /// <param name="id">Id de la ci</param>
        /// <param name="request">Request de la ci</param>
        /// <returns>Respuesta a la modificación de la ci</returns>
        public UpdateCommand.Response UpdateCi(string id, UpdateCommand.Request request)
        {
            var validate = new Validate();
            UpdateCommand.Response response = null;
            try
            {
                Validator.NotNull(request, "request");
                Validator.NotEmpty(request.Name, "name");
                Validator.NotNull(request.CategoryId, "categoryId");

                var integration = PermissionValidator.GetIntegrationInfo();


                //Validar información para el resto de integración.
                if (integration != null)
                {
                    if (integration.Id != null)
                    {
                        if (!string.IsNullOrEmpty(request.InterfaceId))
                        {
                            request.ResponsibleId = RenlazaPrincipal.Current.RenlazaIdentity.Id;

                            if (request.StateId == null)
                            {
                                var listStatusInitial = Factory.Resolve<IStatus>().ListInitialbyModel(RenlazaType.Ci, (int)request.CategoryId);
                                // Unlike AddCi, there is no check that the list has items. A category
                                // with no initial state throws ArgumentOutOfRangeException here, which
                                // the catch reports as a generic FailureUpdateCi.
                                request.StateId = listStatusInitial[0].Id;
                            }
                            request.ConsoleType = "Administrator";
                            request._ConsoleType = RenlazaConsoleType.Administrator;
                            request.Type = RenlazaType.Ci;
                        }
                        else
                        {
                            throw new ArgumentException("ForIntegrationInterfaceIdIsRequired");
                        }
                    }
                }
                // This runs after the integration branch, which may have set ConsoleType to
                // "Administrator". The parse must come after that assignment so _ConsoleType
                // matches.
                Validator.NotNull(request.ConsoleType, "consoleType");
                request._ConsoleType = Validator.ParseEnum<RenlazaConsoleType>(request.ConsoleType, "consoleType");
                Validator.NotNull(request.ListAdditionalField, "listAdditionalField");
                Validator.NotNull(request.ResponsibleId, "responsibleId");
                request.Id = Validator.Parse<int>(id, "id");

                // Only Ci and Service are accepted. Just Ci is checked for category, state and
                // interface against the model, while Service passes through unchanged.
                switch (request.Type)
                {
                    case RenlazaType.Ci:

                        if (request.CategoryId == null)
                        {
                            throw new ArgumentException("CategoryIdIsEmpty");
                        }
                        if (request.StateId == null)
                        {
                            throw new ArgumentException("StateIdIsEmpty");
                        }

                        validate.InterfaceWithmodel(request, request.StateId, request.CategoryId,
                            request._ConsoleType, request.Type);
                        break;
                       
                    case RenlazaType.Service:
                        break;
                    default:
                        throw new ArgumentException("InvalidItemType");
                }

                //se debe tomar el campo adicional de workflow de la consola según el registro a modificar
                request.Concept = RelatedType.Ci;
                RenlazaConsoleType consoleType = Validator.ParseEnum<RenlazaConsoleType>(request.ConsoleType,
                    "ConsoleType");
                validate.AdditionalFieldsWithModel(request.ListAdditionalField, request.StateId, request.CategoryId, consoleType, RenlazaType.Ci,
                    request.Id, new RelatedType?(request.Concept), null);
                response = Send<UpdateCommand.Response>(request);
            }
            catch (Exception exception)
            {
                // Eliminación de archivos temporales en caso de falla
                File.DeleteTempFiles(RelatedType.Ci, request?.Id, null);
                WebServiceBase.HandleException(exception, "FailureUpdateCi", "CiREST", "UpdateCi");
            }

            return response;
        }
        #endregion
    }
}

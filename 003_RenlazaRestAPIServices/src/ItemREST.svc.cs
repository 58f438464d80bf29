/*
 * Turns item-console calls into typed command requests and sends each one to Send, returning
 * Send's typed result to the caller. Each method follows the same steps: check and parse route and
 * body strings with Validator, fill defaults such as the "ESP" language or the Opened repository,
 * call Permission.For for item types that have a named permission, then send. Every failure inside
 * a method's try block goes to WebServiceBase.HandleException with a failure key, an area name and
 * the method name. If that call returns, the method returns its result variable as it stood,
 * usually the type's default. The class declares no fields, so each call builds its own request,
 * and two export methods also write to the current HTTP response.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using Renlaza.Application.Services.Entities;
using Renlaza.ASMS.Entities;
using Renlaza.Common;
using Renlaza.Common.Util;
using Renlaza.Rest.API.Infraestructure;
using Renlaza.Rest.API.Services.Util;
using MediatR;
using Renlaza.Application.Services.AdditionalFields;
using Renlaza.Application.Services.File;
using Renlaza.Application.Services.Interface;
using Renlaza.Application.Services.Item;
using Renlaza.Application.Services.Model;
using Renlaza.Application.Services.Note;
using Renlaza.Application.Services.Project;
using Renlaza.Application.Services.Risk;
using Renlaza.Application.Services.Template;
using Renlaza.Application.Services.Utils;
using static Renlaza.Application.Services.Utils.Generic;
using DeleteCommand = Renlaza.Application.Services.Item.DeleteCommand;
using RiskInfo = Renlaza.Application.Services.Entities.RiskInfo;

namespace Renlaza.Rest.API.Services
{
    /// <summary>
    /// Actividades relacionadas con la consola de los items 
    /// </summary>
    public class ItemREST : AuthenticatedWebServiceBase, IItemREST
    {
        #region Additional Field

        /// <summary>
        /// Obtiene la lista de los campos adicionales del tipo de item.
        /// </summary>
        /// <param name="request">Identificador del campo</param>
        /// <returns>Tipo de respuesta</returns>
        public GetAdditionalsFieldsCommand.Response GetAdditionalFields(GetAdditionalsFieldsCommand.Request request)
        {
            // Starts as the type's default, null for a reference type, so that if HandleException
            // returns instead of throwing, the caller gets that default and not a half-built
            // response.
            var result = default(GetAdditionalsFieldsCommand.Response);

            try
            {
                // A null body goes to the else branch at the bottom, so every check inside this
                // block can read request members without a null test.
                if (request != null)
                {
                    // The state id only matters when no item id is given. Id 12 with StateId -1
                    // passes, no Id with StateId -1 raises InvalidStateId, and no Id with StateId
                    // 0 passes.
                    if (!request.Id.HasValue && request.StateId < 0)
                    {
                        throw new ArgumentException("InvalidStateId");
                    }

                    // The raw ItemType text stays on the request, and its parsed value goes into
                    // the underscore field that the switch below reads. The text must be non-empty
                    // before parsing.
                    Validator.NotEmpty(request.ItemType, "ItemType");
                    request._ItemType = Validator.ParseEnum<RenlazaType>(request.ItemType, "ItemType");

                    // Only the seven listed item types reach Send. Any other parsed type, for
                    // example Knowledge or Activity, goes to the default branch and raises
                    // InvalidItemType.
                    switch (request._ItemType)
                    {
                        case RenlazaType.Incident:
                        case RenlazaType.ServiceCall:
                        case RenlazaType.Problem:
                        case RenlazaType.Change:
                        case RenlazaType.Release:
                        case RenlazaType.Task:
                        case RenlazaType.Project:
                            // The console type is only checked inside the accepted branch, so for
                            // a refused item type the console value is never read.
                            Validator.NotEmpty(request.ConsoleType, "ConsoleType");
                            request._ConsoleType = Validator.ParseEnum<RenlazaConsoleType>(request.ConsoleType, "ConsoleType");
                            // If the parse step accepts numeric text, as Enum.Parse does, it can
                            // return a value that is not a named member. EnumDefined is the
                            // membership test that catches such a value.
                            Validator.EnumDefined(request._ConsoleType, "ConsoleType");
                            // Validate runs after both underscore fields are filled, so it sees
                            // the parsed values as well as the raw strings.
                            Validator.Validate(request);

                            result = Send<GetAdditionalsFieldsCommand.Response>(request);
                            break;

                        default:
                            throw new ArgumentException("InvalidItemType");
                    }
                }
                else
                {
                    // A missing body is reported through the same ArgumentException path as the
                    // other checks, and so reaches HandleException under the
                    // FailureGetAdditionalFields key.
                    throw new ArgumentException("RequestNeedsSomeArguments");
                }
            }
            catch (Exception ex)
            {
                // Check failures and errors from Send all arrive here, tagged with the failure key
                // and the area and method names.
                WebServiceBase.HandleException(ex, "FailureGetAdditionalFields", "ItemREST", "GetAdditionalFields");
            }

            return result;
        }

        #endregion

        #region File
        /// <summary>
        /// Obtiene la lista de archivos adjuntos para el item
        /// </summary>
        /// <param name="id">Identificador del item</param>
        /// <param name="itemType">Identificador del tipo de item</param>
        /// <param name="uploadType">Tipo de carga</param>
        /// <param name="additionalFieldId">descripcion del campo adiccional</param>
        /// <returns>lista de archivos</returns>
        public GetFilesCommand.Response GetFiles(string id, string itemType, string uploadType, string additionalFieldId)
        {
            // Stays at its default unless the accepted branch reaches Send.
            var result = default(GetFilesCommand.Response);
            try
            {
                // Id, item type and upload type are required on every call. additionalFieldId is
                // only checked later, and only for the AdditionalField upload type.
                Validator.NotEmpty(id, "id");
                Validator.NotEmpty(itemType, "itemType");
                Validator.NotEmpty(uploadType, "uploadType");
                var request = new GetFilesCommand.Request();
                request.ItemType = Validator.ParseEnum<RenlazaType>(itemType, "itemType");
                // Each concrete type checks its own view-attachments permission, then jumps with
                // goto case into the Project block that holds the shared parsing. Project itself
                // checks no permission. For Incident the order is View_Incident_Attached_Files,
                // then the shared block.
                switch (request.ItemType)
                {
                    case RenlazaType.Incident:
                        Permission.For("View_Incident_Attached_Files");
                        goto case RenlazaType.Project;
                    case RenlazaType.ServiceCall:
                        Permission.For("View_ServiceCall_Attached_Files");
                        goto case RenlazaType.Project;
                    case RenlazaType.Problem:
                        Permission.For("View_Problem_Attached_Files");
                        goto case RenlazaType.Project;
                    case RenlazaType.Change:
                        Permission.For("View_Change_Attached_Files");
                        goto case RenlazaType.Project;
                    case RenlazaType.Release:
                        Permission.For("View_Release_Attached_Files");
                        goto case RenlazaType.Project;
                    case RenlazaType.Task:
                        Permission.For("View_Task_Attached_Files");
                        goto case RenlazaType.Project;
                    case RenlazaType.Project:
                        // Concept, console, id and upload type are set in the shared block, so
                        // every accepted item type builds the same request apart from ItemType.
                        request.Concept = RelatedType.Others;
                        request.Id = Validator.Parse<int>(id, "id");
                        request.UploadType = Validator.ParseEnum<UploadType>(uploadType, "uploadType");
                        request.Console = RenlazaConsoleType.User;
                        // The upload type is parsed first and then tested for membership, so a
                        // value that parses but is not named is refused before the AdditionalField
                        // comparison below.
                        Validator.EnumDefined(request.UploadType, "uploadType");
                        Validator.EnumDefined(request.ItemType, "itemType");

                        // Files of an additional field are only fetched without a stored item, and
                        // an id above zero is refused. With id "0", uploadType AdditionalField and
                        // additionalFieldId "7", the request carries Id 0 and AdditionalFieldId 7.
                        // With id "5" it fails with InvalidGetFiles.
                        if (request.UploadType == UploadType.AdditionalField)
                        {
                            if (request.Id > 0)
                            {
                                throw new ArgumentException("InvalidGetFiles");
                            }

                            // The value is tested with IsNullOrEmpty before parsing, so a missing
                            // value reports InvalidAdditionalFieldId and not a parse error.
                            if (string.IsNullOrEmpty(additionalFieldId))
                            {
                                throw new ArgumentException("InvalidAdditionalFieldId");
                            }

                            // For other upload types AdditionalFieldId is never set and keeps the
                            // request type's default.
                            request.AdditionalFieldId = Validator.Parse<int>(additionalFieldId, "additionalFieldId");
                        }

                        result = Send<GetFilesCommand.Response>(request);
                        break;
                    default:
                        // Types outside the seven listed fail here before any permission is
                        // checked.
                        throw new ArgumentException("InvalidItemType");
                }
            }
            catch (Exception ex)
            {
                // This area name differs from the class-level "ItemREST" used in other regions, so
                // file failures are grouped apart.
                WebServiceBase.HandleException(ex, "FailureGetFiles", "ItemRESTFile", "GetFiles");
            }

            return result;
        }
        #endregion     

        #region Note

        /// <summary>
        /// Agrega los comentarios del item
        /// </summary>
        /// <param name="id">Identificador del item</param>
        /// <param name="request">Request de notas</param>
        /// <returns>devuelve la respuesta del guardado</returns>
        public Renlaza.Application.Services.Note.AddCommand.Response AddNote(string id, Renlaza.Application.Services.Note.AddCommand.Request request)
        {
            var result = default(Renlaza.Application.Services.Note.AddCommand.Response);

            try
            {
                // ItemType is parsed first. The switch below only decides which types may take
                // notes and sets nothing for the accepted ones.
                Validator.NotEmpty(request.ItemType, "ItemType");
                request._ItemType = Validator.ParseEnum<RenlazaType>(request.ItemType, "ItemType");

                // Knowledge is accepted here, unlike GetFiles and GetAdditionalFields, which gives
                // eight note-capable types. Activity and the other remaining types raise
                // InvalidItemType.
                switch (request._ItemType)
                {
                    case RenlazaType.Incident:
                    case RenlazaType.ServiceCall:                    
                    case RenlazaType.Problem:
                    case RenlazaType.Change:
                    case RenlazaType.Release:
                    case RenlazaType.Task:
                    case RenlazaType.Knowledge:
                    case RenlazaType.Project:
                        break;
                    default:
                        throw new ArgumentException("InvalidItemType");
                }

                // The item id comes from the route, and its parsed value replaces any ItemId sent
                // in the body.
                Validator.NotEmpty(id, "Id");
                request.ItemId = Validator.Parse<int>(id, "Id");

                // Validation runs after ItemId and _ItemType are set, so it checks the request as
                // it will be sent.
                Validator.Validate(request);

                // The fully qualified Note.AddCommand name is needed because Item.AddCommand is
                // also in scope through the usings.
                result = Send<Renlaza.Application.Services.Note.AddCommand.Response>(request);
            }
            catch (Exception ex)
            {
                // Notes share the "ItemRESTHistory" area with GetHistory below.
                WebServiceBase.HandleException(ex, "FailureAddNote", "ItemRESTHistory", "AddNote");
            }

            return result;
        }

        /// <summary>
        /// Obtiene el historial de los items a partir de su item id
        /// </summary>
        /// <param name="id">es el identificador del item</param>
        /// <param name="isClosed">Indica si el caso se ecuentra cerrado</param>
        /// <param name="consoleType">Tipo de consola</param>
        /// <param name="language">lenguaje del usuario</param>
        /// <returns>Retorna el historial encontrado</returns>
        public GetCommand.Response GetHistory(string id, string isClosed, string consoleType, string language)
        {
            // Returned as its default if HandleException returns after a failure.
            var result = default(GetCommand.Response);

            try
            {
                // The id and console type are required. isClosed and language are optional and get
                // defaults below.
                Validator.NotEmpty(id, "Id");
                Validator.NotEmpty(consoleType, "ConsoleType");

                var request = new GetCommand.Request();

                // A missing isClosed becomes the text "false" before parsing, so the Parse call
                // always has input and an omitted value means an open item.
                if (string.IsNullOrEmpty(isClosed))
                {
                    isClosed = "false";
                }

                // The language is stored as text without enum parsing, so any non-empty value is
                // passed on unchanged. Only a null or empty value becomes "ESP".
                if (string.IsNullOrEmpty(language))
                {
                    request.Language = "ESP";
                }
                else
                {
                    request.Language = language;
                }

                // Parsing happens after the defaults are applied. With isClosed omitted, Closed
                // ends up false through the "false" text set above.
                request.ItemId = Validator.Parse<int>(id, "Id");
                request.Closed = Validator.Parse<bool>(isClosed, "IsClosed");
                // The console type has no default. The parsed value is then tested with
                // EnumDefined, as GetAdditionalFields does.
                request._ConsoleType = Validator.ParseEnum<RenlazaConsoleType>(consoleType, "ConsoleType");
                Validator.EnumDefined(request._ConsoleType, "ConsoleType");

                result = Send<GetCommand.Response>(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureGetHistory", "ItemRESTHistory", "GetHistory");
            }

            return result;
        }
        #endregion

        #region Item
        /// <summary>
        /// Agrega el estimado de esfuerzo
        /// </summary>
        /// <param name="request">Los datos de la estimación</param>
        /// <returns>el resultado de la operación</returns>
        public AddEffortCommand.Response AddEffort(string id, AddEffortCommand.Request request)
        {
            // Stays at its default when any check below fails.
            var result = default(AddEffortCommand.Response);

        try
            {
                // A null body is refused before the id is parsed, because the parsed id is stored
                // on the request.
                if (request == null)
                {
                    throw new ArgumentException("RequestNeedsSomeArguments");
                }

                Validator.NotEmpty(id, "Id");
                // The route id replaces any Id in the body.
                request.Id = Validator.Parse<int>(id, "Id");
                // Effort is carried as text and only checked for presence here. Its format is left
                // to whatever handles the command.
                if (string.IsNullOrEmpty(request.Effort))
                {
                    throw new ArgumentException("EffortIsRequired");
                }

                // Both the specialist and the time type must be positive. SpecialistId 0 gives
                // SpecialistIdIsRequired, and TimeType -1 gives TypeIsRequired.
                if (request.SpecialistId <= 0)
                {
                    throw new ArgumentException("SpecialistIdIsRequired");
                }

                if (request.TimeType <= 0)
                {
                    throw new ArgumentException("TypeIsRequired");
                }

                // Send is only reached after all three body checks pass.
                result = Send<AddEffortCommand.Response>(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureAddEffort", "ItemRESTFunction", "AddEffort");
            }
            return result;
        }      

        /// <summary>
        /// Agrega un item
        /// </summary>
        /// <param name="request">los datos del item</param>
        /// <returns>True si es exitoso</returns>
        public Renlaza.Application.Services.Item.AddCommand.Response AddItem(Renlaza.Application.Services.Item.AddCommand.Request request)
        {
            // Stays at its default for Activity items, which are accepted but not sent, and when a
            // check fails.
            var result = default(Renlaza.Application.Services.Item.AddCommand.Response);

            try
            {
                // A null body raises RequestNeedsSomeArguments. The catch block still runs the
                // temp-file cleanup with a null id.
                if (request == null)
                {
                    throw new ArgumentException("RequestNeedsSomeArguments");
                }

                // The type is parsed here only to choose the creation permission, and is parsed
                // again below into request.Type after the NotEmpty check. Types this switch does
                // not list, such as Project or Activity, pass without a permission check.
                var type = Validator.ParseEnum<RenlazaType>(request.ItemType, "ItemType");
                switch (type)
                {
                    case RenlazaType.Change:
                        Permission.For("New_Change");
                        break;
                    case RenlazaType.Incident:
                        Permission.For("New_Incident");
                        break;
                    case RenlazaType.Problem:
                        Permission.For("New_Problem");
                        break;
                    case RenlazaType.Release:
                        Permission.For("New_Release");
                        break;
                    case RenlazaType.ServiceCall:
                        Permission.For("New_ServiceCall");
                        break;
                }

                // One Validate instance serves both model checks in the accepted branch.
                var validate = new Rest.API.Services.Util.Validate();

                Validator.NotNull(request.TempItemId, "TempItemId");

                // A new item carries a negative temporary id. -1 passes, while 0 or 5 raises
                // InvalidTempItemId. This TempItemId is the value given to the additional-field
                // check below.
                if (request.TempItemId >= 0)
                {
                    throw new ArgumentException("InvalidTempItemId");
                }

                // The additional-field list must exist for every type, including Activity, which
                // never uses it.
                Validator.NotNull(request.ListAdditionalField, "ListAdditionalField");

                Validator.NotEmpty(request.ItemType, "ItemType");
                request.Type = Validator.ParseEnum<RenlazaType>(request.ItemType, "ItemType");
                Validator.EnumDefined(request.Type, "ItemType");

                // ConsoleType is only null-checked here. It is parsed inside the accepted branch
                // below.
                Validator.NotNull(request.ConsoleType, "ConsoleType");

                Validator.NotNull(request.TempItemId, "TempItemId");

                // Six types get full model validation and are sent. Activity breaks out without
                // sending, leaving result at its default. Task, Knowledge and every other type
                // raise InvalidItemType.
                switch (request.Type)
                {
                    case RenlazaType.Incident:
                    case RenlazaType.Problem:
                    case RenlazaType.Change:
                    case RenlazaType.ServiceCall:
                    case RenlazaType.Release:
                    case RenlazaType.Project:

                        // Model and state are both required because the interface and
                        // additional-field checks below are evaluated against that model and
                        // state.
                        if (!request.ModelId.HasValue)
                        {
                            throw new ArgumentException("ModelIdIsEmpty");
                        }

                        if (!request.StateId.HasValue)
                        {
                            throw new ArgumentException("StateIdIsEmpty");
                        }

                        // Concept is fixed to Others before validation, so the additional-field
                        // check gets the same related type that the interface check is given
                        // directly.
                        request.Concept = RelatedType.Others;

                        // Parsing the console type inside this branch means Activity requests
                        // never parse it.
                        var consoleType = Validator.ParseEnum<RenlazaConsoleType>(request.ConsoleType, "ConsoleType");
                        // Both model checks run before Send, so a request whose fields do not fit
                        // the model and state fails before anything is added.
                        validate.InterfaceWithmodel(request, request.StateId, request.ModelId, consoleType, request.Type, RelatedType.Others);
                        validate.AdditionalFieldsWithModel(request.ListAdditionalField, request.StateId, request.ModelId, consoleType, request.Type, request.TempItemId, request.Concept, request.CategoryId);

                        result = Send<Renlaza.Application.Services.Item.AddCommand.Response>(request);

                        break;
                    case RenlazaType.Activity:
                        break;
                    default:
                        throw new ArgumentException("InvalidItemType");
                }               
            }
            catch (Exception ex)
            {
                // Runs before HandleException, so temporary files are cleared even if
                // HandleException rethrows. request?.Id passes null for a null request, so the
                // catch does not throw a second NullReferenceException.
                Renlaza.Application.Services.Utils.File.DeleteTempFiles(RelatedType.Others, request?.Id);
                WebServiceBase.HandleException(ex, "FailureAddItem", "ItemRESTFunction", "AddItem");
            }

            return result;
        }

        /// <summary>
        /// Agrega la evaluación
        /// </summary>
        /// <param name="id">identificador del modelo</param>
        /// <param name="request">parámetros del request</param>
        /// <returns>resultado de la evaluación</returns>
        public AddRiskCommand.Response AddRisk(string id, AddRiskCommand.Request request)
        {
            // Returned as its default if a check fails and HandleException returns.
            var result = default(AddRiskCommand.Response);

            try
            {
                if (request == null)
                {
                    throw new ArgumentException("RequestNeedsSomeArguments");
                }

                // Only a null answer list is refused. An empty list passes and is sent with no
                // answers.
                if (request.ListAnswer == null)
                {
                    throw new ArgumentException("ListAnswerNeedsSomeArguments");
                }

                // The state must be positive, so 0 and negative values are refused.
                if (request.StateId <= 0)
                {
                    throw new ArgumentException("StateIdIsRequired");
                }

                // The id is parsed after the body checks, so a null request reports
                // RequestNeedsSomeArguments even when the id is also bad.
                request.Id = Validator.Parse<int>(id, "Id");

                // Every answer gets the route id, replacing whatever ItemId it carried, so all
                // answers belong to one item. With id "42" and three answers, all three end with
                // ItemId 42.
                foreach (RiskInfo item in request.ListAnswer)
                {
                    item.ItemId = request.Id;
                }

                result = Send<AddRiskCommand.Response>(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureAddRisk", "ItemRESTFunction", "AddRisk");
            }

            return result;
        }

        /// <summary>
        /// Método que convierte a un tipo de item, el item seleccionado
        /// </summary>
        /// <param name="id">Identificador del elemento que se va a convertir</param>
        /// <param name="newItemType">Identificador del tipo de item en el que se va a convertir</param>
        /// <returns>Si la conversión es exitosa</returns>
        public ConvertCommand.Response Convert(string id, string newItemType)
        {
            // Left at its default if parsing, the permission check or Send fails.
            ConvertCommand.Response result = default(ConvertCommand.Response);

            try
            {
                Validator.NotEmpty(id, "Id");
                Validator.NotEmpty(newItemType, "NewItemType");

                // Both values are parsed inside the initializer. A failure in either stops the
                // method before any permission is checked.
                var request = new ConvertCommand.Request()
                {
                    Id = Validator.Parse<int>(id, "Id"),
                    NewItemType = Validator.ParseEnum<RenlazaType>(newItemType, "NewItemType")
                };

                // The permission checked is for the target type. Converting to Task, Project or
                // any other type not listed goes ahead with no permission check.
                switch (request.NewItemType)
                {
                    case RenlazaType.Change:
                        Permission.For("Convert_Change");
                        break;
                    case RenlazaType.Incident:
                        Permission.For("Convert_Incident");
                        break;
                    case RenlazaType.Problem:
                        Permission.For("Convert_Problem");
                        break;
                    case RenlazaType.Release:
                        Permission.For("Convert_Release");
                        break;
                    case RenlazaType.ServiceCall:
                        Permission.For("Convert_ServiceCall");
                        break;
                }

                // The request carries only the id and the target type. The current type of the
                // item is not sent from here.
                result = Send<ConvertCommand.Response>(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureConvertItem", "ItemRESTFunction", "Convert");
            }

            return result;
        }

        /// <summary>
        /// Elimina un elemento de la base de datos
        /// </summary>
        /// <param name="id">identificador del item</param>
        /// <returns>resultado de la actividad</returns>
        public DeleteCommand.Response DeleteItem(string id)
        {
            // Left at its default if the id is missing or cannot be parsed.
            var result = default(DeleteCommand.Response);

            try
            {
                var request = new DeleteCommand.Request();

                Validator.NotEmpty(id, "Id");

                // Only the parsed id is sent. This method checks no item type and no permission.
                request.Id = Validator.Parse<int>(id, "Id");

                result = Send<DeleteCommand.Response>(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureDeleteItem", "ItemRESTFunction", "DeleteItem");
            }

            return result;
        }

        /// <summary>
        /// Método encargado de evaluar el riesgo
        /// </summary>
        /// <param name="id">Identificador del item</param>
        /// <param name="request">Los datos de la evaluación</param>
        /// <param name="language">lenguaje actual del usuario</param>
        /// <returns>Resultado de la evaluación del riesgo</returns>
        public EvaluateRiskCommand.Response EvaluateRisk(string id, EvaluateRiskCommand.Request request, string language)
        {
            // Starts as an empty Response, not null, so if HandleException returns the caller
            // still gets an object.
            var result = new EvaluateRiskCommand.Response();

            try
            {
                if (request == null)
                {
                    throw new ArgumentException("RequestNeedsSomeArguments");
                }

                // As in AddRisk, only a null list is refused, and an empty one is sent.
                if (request.ListAnswer == null)
                {
                    throw new ArgumentException("ListAnswerNeedsSomeArguments");
                }

                // A state of 0 or below raises StateIdIsRequired.
                if (request.StateId <= 0)
                {
                    throw new ArgumentException("StateIdIsRequired");
                }

                // The route id is parsed after the body checks, so body errors are reported first.
                request.Id = Validator.Parse<int>(id, "Id");

                // Each answer is tied to the route id, overwriting its own ItemId, as in AddRisk.
                foreach (RiskInfo item in request.ListAnswer)
                {
                    item.ItemId = request.Id;
                }

                // An omitted language becomes "ESP" before parsing, so the enum parse and the
                // membership test always run on some value.
                if (string.IsNullOrEmpty(language))
                {
                    language = "ESP";
                }

                // The language becomes a Language enum here, unlike GetHistory, which passes the
                // language on as text.
                request.Language = Validator.ParseEnum<Language>(language, "Language");
                Validator.EnumDefined<Language>(request.Language, "Language");

                result = Send<EvaluateRiskCommand.Response>(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureEvaluateRisk", "ItemRESTFunction", "EvaluateRisk");
            }

            return result;
        }

        /// <summary>
        /// Exporta un documento
        /// </summary>
        /// <param name="id">Id a exportar</param>
        /// <param name="language">Lenguaje en el que es exportado</param>
        /// <param name="startDate">fecha inicial</param>
        /// <param name="endDate">Fecha final</param>
        public void ExportDocument(string id, string language, string startDate, string endDate)
        {
            try
            {
                // Both dates must be non-null. They arrive as numeric text and are converted to
                // Int64 below.
                Validator.NotNull(endDate, "EndDate");
                Validator.NotNull(startDate, "StartDate");

                // Written as System.Convert because inside this class the bare name Convert would
                // bind to the Convert service method. Convert.ToInt64 throws FormatException on
                // non-numeric text and OverflowException outside the Int64 range, and both land in
                // the catch.
                var newStartDate = System.Convert.ToInt64(startDate);
                var newEndDate = System.Convert.ToInt64(endDate);

                // An omitted language becomes "ESP". It is parsed below but, unlike EvaluateRisk,
                // not tested with EnumDefined.
                if (string.IsNullOrEmpty(language))
                {
                    language = "ESP";
                }

                // The id has no NotEmpty check of its own. It is parsed directly inside the
                // initializer.
                var request = new ExportDocumentCommand.Request()
                {
                    Id = Validator.Parse<int>(id, "Id"),
                    Language = Validator.ParseEnum<Language>(language, "Language"),
                    StartTime = newStartDate,
                    EndTime = newEndDate
                };

                // The export is produced by calling ExportDocumentCommand.Export directly, not
                // through Send.
                string file = ExportDocumentCommand.Export(request);

                // The download name is the "Change" label translated into the request language,
                // plus ".ics". The item id is not part of the name.
                string titleWindows = TranslateLabel.Translate(request.Language, "Change");

                // The method returns void and writes straight to the current HTTP response, so it
                // needs an active HttpContext. HttpContext.Current is null outside an ASP.NET
                // request.
                var response = System.Web.HttpContext.Current.Response;

                // An empty or null export writes nothing and leaves the response as it was.
                if (!string.IsNullOrEmpty(file))
                {
                    // Clear drops anything already buffered, Buffer false sends the text as it is
                    // written, and Flush pushes out the remainder.
                    response.Clear();
                    response.Buffer = false;
                    response.AddHeader("Content-Disposition", $"attachment; filename=\"{titleWindows + ".ics"}\"");
                    // The body uses the server's default encoding with an empty charset. The
                    // content type is text/txt although the file name ends in .ics.
                    response.ContentEncoding = System.Text.Encoding.Default;
                    response.Charset = "";
                    response.ContentType = "text/txt";
                    response.Write(file);
                    response.Flush();
                }
            }
            catch (Exception ex)
            {
                // On failure nothing is returned, since the method is void. What the client sees
                // depends on HandleException and on anything already flushed.
                WebServiceBase.HandleException(ex, "FailureExportDocument", "ItemRESTFunction", "ExportDocument");
            }
        }

        /// <summary>
        /// obtiene las tareas activas del item
        /// </summary>
        /// <param name="id">identificador del item</param>
        /// <param name="relationTypeId">identificación del tipo de relaccion</param>
        /// <returns>Una lista de tareas</returns>
        public GetActiveTasksCommand.Response GetActiveTask(string id, string relationTypeId)
        {
            // Returned as its default if either value is missing or fails to parse.
            var result = default(GetActiveTasksCommand.Response);

            try
            {
                Validator.NotEmpty(id, "Id");
                Validator.NotEmpty(relationTypeId, "RelationTypeId");
                // The item id and the relation type id are both required integers with no
                // defaults.
                var request = new GetActiveTasksCommand.Request()
                {
                    Id = Validator.Parse<int>(id, "Id"),
                    RelationTypeId = Validator.Parse<int>(relationTypeId, "RelationTypeId"),
                };

                // The request is sent without a Validate call or an EnumDefined check.
                result = Send<GetActiveTasksCommand.Response>(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureGetActiveTask", "ItemRESTFunction", "GetActiveTask");
            }

            return result;
        }

        /// <summary>
        /// Obtiene la descripcion del item
        /// </summary>
        /// <param name="id">Identificador del item</param>
        /// <returns>Retorna la descripción del item</returns>
        public GetDescriptionCommand.Response GetDescription(string id)
        {
            // Left at its default on any failure.
            var result = default(GetDescriptionCommand.Response);

            try
            {
                Validator.NotEmpty(id, "Id");
                var request = new GetDescriptionCommand.Request();
                // The id is parsed before Validate runs, so validation sees the numeric Id.
                request.Id = Validator.Parse<int>(id, "Id");
                Validator.Validate(request);

                result = Send<GetDescriptionCommand.Response>(request);
            }
            catch (Exception ex)
            {
                // Failures are reported under the "ItemRESTFunction" area shared with the other
                // item operations.
                WebServiceBase.HandleException(ex, "FailureGetDescription", "ItemRESTFunction", "GetDescription");
            }

            return result;
        }

        /// <summary>
        /// Obtiene el item a partir de otro item
        /// </summary>
        /// <param name="id">Identificador del item</param>
        /// <param name="itemType">Tipo de item</param>
        /// <returns>Item solicitado</returns>
        public GetItemFromAnotherItemCommand.Response GetItemFromAnotherItem(string id, string itemType)
        {
            // Stays at its default if either value fails.
            var result = default(GetItemFromAnotherItemCommand.Response);
            // The request is built before the try block and filled inside it.
            var request = new GetItemFromAnotherItemCommand.Request();

            try
            {
                // NotNull is used here instead of NotEmpty, so an empty string gets as far as the
                // parse calls.
                Validator.NotNull(id, "Id");
                Validator.NotNull(itemType, "ItemType");
                // The type goes into the underscore field, as in the other request types that keep
                // a raw string beside the parsed value.
                request._ItemType = Validator.ParseEnum<RenlazaType>(itemType, "ItemType");
                request.Id = Validator.Parse<int>(id, "Id");
                result = Send<GetItemFromAnotherItemCommand.Response>(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureGetItemFromAnotherItem", "ItemRESTFunction", "GetItemFromAnotherItem");
            }

            return result;
        }

        /// <summary>
        /// Obtiene el item a partir de un evento
        /// </summary>
        /// <param name="eventId">Código del evento</param>
        /// <returns>lista de items encontrados</returns>
        public GetItemFromEventCommand.Response GetItemFromEvent(string eventId)
        {
            // Left at its default on failure.
            var result = default(GetItemFromEventCommand.Response);

            try
            {
                Validator.NotEmpty(eventId, "EventId");
                // The event id is placed in the request's Id property, so the handler gets it as a
                // plain id.
                var request = new GetItemFromEventCommand.Request()
                {
                    Id = Validator.Parse<int>(eventId, "EventId")
                };

                result = Send<GetItemFromEventCommand.Response>(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureGetItemFromEvent", "ItemRESTFunction", "GetItemFromEvent");
            }

            return result;
        }

        /// <summary>
        /// Obtiene el item a partir de una plantilla
        /// </summary>
        /// <param name="templateId">Código de la plantilla</param>
        /// <returns>Item solicitado</returns>
        public GetItemFromTemplateCommand.Response GetItemFromTemplate(string templateId)
        {
            // Left at its default on failure.
            var result = default(GetItemFromTemplateCommand.Response);

            try
            {
                Validator.NotEmpty(templateId, "TemplateId");
                // The template id is its own TemplateId property, and the request is validated
                // before sending.
                var request = new GetItemFromTemplateCommand.Request()
                {
                    TemplateId = Validator.Parse<int>(templateId, "TemplateId")
                };

                Validator.Validate(request);
                result = Send<GetItemFromTemplateCommand.Response>(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureGetItemFromTemplate", "ItemRESTFunction", "GetItemFromTemplate");
            }

            return result;
        }

        /// <summary>
        /// Obtiene los items de una categoria
        /// </summary>
        /// <param name="request">Parametros requeridos</param>
        /// <returns>Item solicitado</returns>
        public GetItemsCommand.Response GetItems(GetItemsCommand.Request request)
        {
            // Left at its default when a list check fails.
            GetItemsCommand.Response result = default(GetItemsCommand.Response);

            try
            {
                // An absent repository text means Opened. Otherwise the text is parsed into the
                // underscore field, which is the value carried onward.
                if (string.IsNullOrEmpty(request.Repository))
                {
                    request._Repository = RepositoryType.Opened;
                }
                else
                {
                    request._Repository = Validator.ParseEnum<RepositoryType>(request.Repository, "Repository");
                }

                // Order defaults to "Id". The remap uses string.Equals, which compares ordinally
                // and case-sensitively, so only the exact text "idByProject" becomes
                // "IdbyProject", and "IdByProject" passes through unchanged.
                if (string.IsNullOrEmpty(request.Order))
                {
                    request.Order = "Id";
                }
                else if (request.Order.Equals("idByProject"))
                {
                    request.Order = "IdbyProject";
                }

                // A null filter becomes an empty string, so later code receives text and not null.
                if (string.IsNullOrEmpty(request.FilterText))
                {
                    request.FilterText = string.Empty;
                }
                
                // Null lists are refused before any Count is read, and Projects must also hold at
                // least one entry.
                if (request.Projects == null)
                {
                    throw new ArgumentException("InvalidProjectsList");
                }

                if (request.Types == null)
                {
                    throw new ArgumentException("InvalidTypesList");
                }

                if (request.Projects.Count.Equals(0))
                {
                    throw new ArgumentException("ProjectsListNeedsSomeArguments");
                }

                // The test is true for every ViewId except -5. ViewId 3 passes the first half,
                // ViewId -2 passes the second half, and only -5 fails both. So Types must be
                // non-empty unless ViewId is -5.
                if (request.ViewId >= 0 || !request.ViewId.Equals(-5))
                {
                    if (request.Types.Count.Equals(0))
                    {
                        throw new ArgumentException("TypesListNeedsSomeArguments");
                    }
                }

                // A missing Level is treated as 0.
                if (!request.Level.HasValue)
                {
                    request.Level = 0;
                }

                // OrderType has no default, unlike Order, and must be supplied.
                Validator.NotEmpty(request.OrderType, "OrderType");
                Validator.Validate(request);

                result = Send<GetItemsCommand.Response>(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureGetItems", "ItemRESTFunction", "GetItems");
            }

            return result;
        }
        
        /// <summary>
        /// Método encargado de consultar un item
        /// </summary>
        /// <param name="id">Identificador del item</param>
        /// /// <param name="language">Identificador del lenguaje</param>
        /// <returns>Item solicitado</returns>
        public ItemObject GetObject(string id, string language)
        {
            // Left at its default if the id is missing or any parse fails.
            var result = default(ItemObject);

            try
            {
                Validator.NotEmpty(id, "Id");
                // An empty language becomes "ESP". The parsed enum is then tested for membership
                // and the whole request is validated.
                language = string.IsNullOrEmpty(language) ? "ESP" : language;

                Renlaza.Application.Services.Item.GetObjectCommand.Request request = new Renlaza.Application.Services.Item.GetObjectCommand.Request()
                {
                    Id = Validator.Parse<int>(id, "Id"),
                    Language = Validator.ParseEnum<Language>(language, "Language")
                };

                Validator.EnumDefined(request.Language, "Language");
                Validator.Validate(request);
                // Send is typed to ItemObject directly instead of a command Response type.
                result = Send<ItemObject>(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureGetObject", "ItemRESTFunction", "GetObject");
            }

            return result;
        }

        /// <summary>
        /// obtiene el progreso
        /// </summary>
        /// <param name="id">identificador del item</param>
        /// <param name="modelId">identificación del id</param>
        /// <returns>Retorna el estado actual </returns>
        public GetProgressCommand.Response GetProgress(string id, string modelId)
        {
            // Left at its default on failure.
            GetProgressCommand.Response result = default(GetProgressCommand.Response);

            try
            {
                Validator.NotEmpty(id, "Id");
                Validator.NotEmpty(modelId, "ModelId");
                // Both values are required and parsed. A non-numeric model id fails the same way
                // as a bad item id.
                var request = new GetProgressCommand.Request()
                {
                    Id = Validator.Parse<int>(id, "Id"),
                    ModelId = Validator.Parse<int>(modelId, "ModelId"),
                };

                result = Send<GetProgressCommand.Response>(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureGetProgress", "ItemRESTFunction", "GetProgress");
            }

            return result;
        }

        /// <summary>
        /// obtiene la persona responsable del caso
        /// </summary>
        /// <param name="id">identificador del item</param>
        /// <returns>la descripción del responsable</returns>
        public GetResponsibleCommand.Response GetResponsible(string id)
        {
            // Left at its default on failure.
            GetResponsibleCommand.Response result = default(GetResponsibleCommand.Response);

            try
            {
                Validator.NotEmpty(id, "Id");
                // Only the item id is sent. The response shape is set by the command.
                var request = new GetResponsibleCommand.Request()
                {
                    Id = Validator.Parse<int>(id, "Id"),
                };

                result = Send<GetResponsibleCommand.Response>(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureGetResponsible", "ItemRESTFunction", "GetResponsible");
            }

            return result;
        }

        /// <summary>
        /// obtiene las respuestas del riesgo
        /// </summary>
        /// <param name="id">identificador del item</param>
        /// <returns>retorna el resultado del riesgo</returns>
        public GetRiskAnswerCommand.Response GetRiskAnswer(string id)
        {
            // Left at its default on failure.
            GetRiskAnswerCommand.Response result = default(GetRiskAnswerCommand.Response);

            try
            {
                Validator.NotEmpty(id, "Id");
                // Only the item id is sent. The answers themselves are stored through AddRisk and
                // EvaluateRisk.
                var request = new GetRiskAnswerCommand.Request()
                {
                    Id = Validator.Parse<int>(id, "Id"),
                };

                result = Send<GetRiskAnswerCommand.Response>(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureGetRiskAnswer", "ItemRESTFunction", "GetRiskAnswer");
            }

            return result;
        }

        /// <summary>
        /// Consulta el estado de un item
        /// </summary>
        /// <param name="id">identificador del estado</param>
        /// <returns>retorna el estado del item</returns>
        public GetStateCommand.Response GetState(string id)
        {
            // Starts as an empty Response, so a failure that HandleException lets return gives an
            // empty object and not null.
            var result = new GetStateCommand.Response();

            try
            {
                // There is no NotEmpty check, so an empty or null id goes straight to Parse.
                var request = new GetStateCommand.Request()
                {
                    Id = Validator.Parse<int>(id, "id")
                };

                result = Send<GetStateCommand.Response>(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureGetState", "ItemRESTFunction", "GetState");
            }

            return result;
        }

        /// <summary>
        /// Obtiene las encuestas para el item
        /// </summary>
        /// <param name="id">Identificador del item</param>
        /// <returns>el resultado de la consulta</returns>
        public GetSurveysCommand.Response GetSurveys(string id)
        {
            // Starts as an empty Response, as in GetState.
            var result = new GetSurveysCommand.Response();

            try
            {
                // The console is fixed to Specialist, and callers cannot choose it.
                var request = new GetSurveysCommand.Request()
                {
                    Id = Validator.Parse<int>(id, "id"),
                    ConsoleType = RenlazaConsoleType.Specialist
                };

                result = Send<GetSurveysCommand.Response>(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureGetSurveys", "ItemRESTFunction", "GetSurveys");
            }

            return result;
        }

        /// <summary>
        /// obtiene los tiempos sla del item 
        /// </summary>
        /// <param name="id">identificador del item</param>
        /// <param name="itemType">identificador del tipo de item</param>
        /// <param name="isClosed">Es un caso cerrado</param>
        /// <returns>el tipo de respuesta</returns>
        public GetTimesSlaCommand.Response GetTimesSla(
            string id,
            string itemType,
            string isClosed)
        {
            // Left at its default on failure.
            var result = default(GetTimesSlaCommand.Response);

            try
            {
                Validator.NotEmpty(id, "Id");
                Validator.NotEmpty(itemType, "ItemType");
                // The item type is parsed into Type but not tested with EnumDefined. Validate runs
                // after isClosed is settled below.
                var request = new GetTimesSlaCommand.Request()
                {
                    Id = Validator.Parse<int>(id, "Id"),
                    Type = Validator.ParseEnum<RenlazaType>(itemType, "ItemType"),
                };

                // An omitted isClosed means false. Otherwise the text must parse as a boolean.
                if (string.IsNullOrEmpty(isClosed))
                {
                    request.IsClosed = false;
                }
                else
                {
                    request.IsClosed = Validator.Parse<bool>(isClosed, "IsClosed");
                }

                Validator.Validate(request);

                result = Send<GetTimesSlaCommand.Response>(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureGetTimesSla", "ItemRESTFunction", "GetTimesSla");
            }

            return result;
        }

        /// <summary>
        /// Verifica si el item tiene tareas pendientes por terminar.
        /// </summary>
        /// <param name="id">identificador del item</param>
        /// <param name="stateId">identificación del estado</param>
        /// <returns>retorna si tiene tareas pendientes</returns>
        public HasPendingTaskCommand.Response HasPendingTask(string id, string stateId)
        {
            // Left at its default on failure.
            var result = default(HasPendingTaskCommand.Response);

            try
            {
                // The id is parsed with no NotEmpty check before it.
                var request = new HasPendingTaskCommand.Request()
                {
                    Id = Validator.Parse<int>(id, "id"),             
                };

                // The state filter is optional. When absent, StateId keeps whatever default the
                // request type gives it.
                if (!string.IsNullOrEmpty(stateId))
                {
                    request.StateId = Validator.Parse<int>(stateId, "stateId");
                }

                result = Send<HasPendingTaskCommand.Response>(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureHasPendingTask", "ItemRESTFunction", "HasPendingTask");
            }

            return result;
        }

        /// <summary>
        /// Indica si el item asociado a la encuesta
        /// </summary>
        /// <param name="id">identificador del item</param>
        /// <param name="itemType">indentificador del tipo de item</param>
        /// <returns>Retorna la respuesta</returns>
        public HasSurveyCommand.Response HasSurvey(string id, string itemType)
        {
            // Left at its default on failure.
            var result = default(HasSurveyCommand.Response);

            try
            {
                // The console is fixed to Specialist, as in GetSurveys. The item type is parsed
                // but not tested with EnumDefined.
                var request = new HasSurveyCommand.Request()
                {
                    Id = Validator.Parse<int>(id, "id"),
                    ConsoleType = RenlazaConsoleType.Specialist,
                    ItemType = Validator.ParseEnum<RenlazaType>(itemType, "itemType")
                };

                result = Send<HasSurveyCommand.Response>(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureHasSurvey", "ItemRESTFunction", "HasSurvey");
            }

            return result;
        }

        /// <summary>
        /// Abre un caso que estaba cerrado.
        /// </summary>
        /// <param name="id">identificador del caso</param>
        /// <returns>El tipo de respuesta</returns>
        public OpenItemCommand.Response OpenItem(string id)
        {
            // Left at its default on failure.
            var result = default(OpenItemCommand.Response);
            try
            {
                Validator.NotEmpty(id, "Id");
                // Only the id is sent. No permission or item type is checked here.
                var request = new OpenItemCommand.Request()
                {
                    Id = Validator.Parse<int>(id, "Id"),
                };

                result = Send<OpenItemCommand.Response>(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureOpenItem", "ItemRESTFunction", "OpenItem");
            }

            return result;
        }

        /// <summary>
        /// Método para actualizar los datos del item
        /// </summary>
        /// <param name="request">Parametros para la búsqueda</param>
        /// <returns>Resultado de la acción</returns>
        public ReassignmentItemCommand.Response ReassigmentItem(ReassignmentItemCommand.Request request)
        {
            // Left at its default on failure.
            var result = default(ReassignmentItemCommand.Response);

            try
            {
                // The permission check runs before the null check, so a caller without
                // Reassign_Cases is stopped whatever the body holds.
                Permission.For("Reassign_Cases");
                if (request == null)
                {
                    throw new ArgumentException("RequestNeedsSomeArguments");
                }

                // An empty item type gets its own message before parsing is tried.
                if (string.IsNullOrEmpty(request.ItemType))
                {
                    throw new ArgumentException("ItemTypeIsRequired");
                }

                request._ItemType = Validator.ParseEnum<RenlazaType>(request.ItemType, "ItemType");
                Validator.EnumDefined(request._ItemType, "ItemType");

                // Zero and anything at or below -2 are refused, which leaves -1 and positive
                // values. CauseId -3 or 0 is refused, while -1 or 4 continues.
                if (request.CauseId.Equals(0) || request.CauseId <= -2)
                {
                    throw new ArgumentException("InvalidCauseId");
                }

                // After the check above removes every other value, this block runs for every
                // request that gets this far.
                if ((request.CauseId.Equals(-1)) || (request.CauseId > 0))
                {
                    // Both the current and the new specialist must be positive ids.
                    if (request.SpecialistId <= 0)
                    {
                        throw new ArgumentException("InvalidSpecialistId");
                    }

                    if (request.NewSpecialistId <= 0)
                    {
                        throw new ArgumentException("InvalidNewSpecialistId");
                    }

                    // The item list must exist and hold at least one entry, and both failures use
                    // InvalidItemList.
                    if (request.Items == null)
                    {
                        throw new ArgumentException("InvalidItemList");
                    }

                    if (request.Items.Count <= 0)
                    {
                        throw new ArgumentException("InvalidItemList");
                    }

                    result = Send<ReassignmentItemCommand.Response>(request);
                }
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureReassigmentItem", "ItemRESTFunction", "ReassigmentItem");
            }

            return result;
        }

        /// <summary>
        /// Método para actualizar los datos del item
        /// </summary>
        /// <param name="id">ID del item a actualizar</param>
        /// <param name="request">Parametros para la búsqueda</param>
        /// <returns>Resultado de la acción</returns>
        public UpdateCommand.Response UpdateItem(string id, UpdateCommand.Request request)
        {
            // The Validate helper is created before the try block and used only in the accepted
            // branch.
            var validate = new Rest.API.Services.Util.Validate();
            // Stays at its default for Activity items, which are not sent, and on failure.
            var result = default(UpdateCommand.Response);

            try
            {
                Validator.NotEmpty(id, "Id");
                // The route id replaces any Id in the body. That id is later passed to the
                // additional-field check and to the temp-file cleanup in the catch.
                request.Id = Validator.Parse<int>(id, "Id");

                Validator.NotNull(request, "Request");

                // The additional-field list must exist for every type, including Activity.
                Validator.NotNull(request.ListAdditionalField, "ListAdditionalField");

                Validator.NotEmpty(request.ItemType, "ItemType");
                request.Type = Validator.ParseEnum<RenlazaType>(request.ItemType, "ItemType");
                Validator.EnumDefined(request.Type, "ItemType");

                Validator.NotNull(request.ConsoleType, "ConsoleType");

                // Edit permission is checked for five types. Project and Activity pass without a
                // permission check.
                switch (request.Type)
                {
                    case RenlazaType.Change:
                        Permission.For("Edit_Change");
                        break;
                    case RenlazaType.Incident:
                        Permission.For("Edit_Incident");
                        break;
                    case RenlazaType.Problem:
                        Permission.For("Edit_Problem");
                        break;
                    case RenlazaType.Release:
                        Permission.For("Edit_Release");
                        break;
                    case RenlazaType.ServiceCall:
                        Permission.For("Edit_ServiceCall");
                        break;
                }

                // This branch is the same as in AddItem, except that ItemVersion is also required.
                // Activity is accepted but not sent, and other types raise InvalidItemType.
                switch (request.Type)
                {
                    case RenlazaType.Incident:
                    case RenlazaType.Problem:
                    case RenlazaType.Change:
                    case RenlazaType.ServiceCall:
                    case RenlazaType.Release:
                    case RenlazaType.Project:

                        // ItemVersion is required only in updates, and AddItem does not ask for
                        // it.
                        if (!request.ItemVersion.HasValue)
                        {
                            throw new ArgumentException("ItemVersionIsRequired");
                        }

                        if (!request.ModelId.HasValue)
                        {
                            throw new ArgumentException("ModelIdIsEmpty");
                        }

                        if (!request.StateId.HasValue)
                        {
                            throw new ArgumentException("StateIdIsEmpty");
                        }

                        // Concept is fixed to Others before validation, as in AddItem.
                        request.Concept = RelatedType.Others;

                        var consoleType = Validator.ParseEnum<RenlazaConsoleType>(request.ConsoleType, "ConsoleType");
                        validate.InterfaceWithmodel(request, request.StateId, request.ModelId, consoleType, request.Type, RelatedType.Others);
                        // AddItem passes the negative TempItemId here, while this call passes the
                        // stored item id.
                        validate.AdditionalFieldsWithModel(request.ListAdditionalField, request.StateId, request.ModelId, consoleType, request.Type, request.Id, request.Concept, request.CategoryId);

                        result = Send<UpdateCommand.Response>(request);

                        break;
                    case RenlazaType.Activity:
                        break;
                    default:
                        throw new ArgumentException("InvalidItemType");
                }
            }
            catch (Exception ex)
            {
                // Temporary files for the item are removed before HandleException runs, keyed by
                // request?.Id.
                Renlaza.Application.Services.Utils.File.DeleteTempFiles(RelatedType.Others, request?.Id);
                WebServiceBase.HandleException(ex, "FailureUpdateItem", "ItemRESTFunction", "UpdateItem");
            }

            return result;
        }
        #endregion

        #region Relation

        /// <summary>
        /// Metodo para agregar una relación entre casos
        /// </summary>
        /// <param name="id">Id del elemento</param>
        /// <param name="request">Tipo de solicitud</param>
        /// <returns>Resultado de la actividad</returns>
        public AddRelationCommand.Response AddRelation(string id, AddRelationCommand.Request request)
        {
            // Starts as an empty Response, so if HandleException returns the caller still gets an
            // object.
            var result = new AddRelationCommand.Response();

            try
            {
                Validator.NotEmpty(id, "Id");

                // The route id is written only after the body is confirmed present.
                if (request != null)
                {
                    request.Id = Validator.Parse<int>(id, "Id");
                }
                else
                {
                    throw new ArgumentException("RequestNeedsSomeArguments");
                }

                // Both type strings must be present, and an empty value gets its own message
                // instead of a parse error.
                if (string.IsNullOrEmpty(request.ItemType))
                {
                    throw new ArgumentException("InvalidItemType");
                }

                if (string.IsNullOrEmpty(request.RelatedItemType))
                {
                    throw new ArgumentException("InvalidRelatedItemType");
                }

                // Both types use Validator.Parse and not ParseEnum, followed by explicit
                // EnumDefined checks.
                request._ItemType = Validator.Parse<RenlazaType>(request.ItemType, "ItemType");
                request._RelatedItemType = Validator.Parse<RenlazaType>(request.RelatedItemType, "RelatedItemType");

                Validator.EnumDefined(request._ItemType, "ItemType");
                Validator.EnumDefined(request._RelatedItemType, "RelatedItemType");

                // The switch is on the related item's type. Each main type checks its own
                // New_*_Relation permission. TypeIsReverse is parsed in every listed branch except
                // MasterAgreement, and unlisted types pass with no permission check and no
                // TypeIsReverse parsing.
                switch (request._RelatedItemType)
                {
                    case RenlazaType.Incident:
                        Permission.For("New_Incident_Relation");
                        request._TypeIsReverse = Validator.Parse<bool>(request.TypeIsReverse, "TypeIsReverse");
                        break;
                    case RenlazaType.Problem:
                        Permission.For("New_Problem_Relation");
                        request._TypeIsReverse = Validator.Parse<bool>(request.TypeIsReverse, "TypeIsReverse");
                        break;
                    case RenlazaType.Change:
                        Permission.For("New_Change_Relation");
                        request._TypeIsReverse = Validator.Parse<bool>(request.TypeIsReverse, "TypeIsReverse");
                        break;
                    case RenlazaType.Release:
                        Permission.For("New_Release_Relation");
                        request._TypeIsReverse = Validator.Parse<bool>(request.TypeIsReverse, "TypeIsReverse");
                        break;
                    case RenlazaType.ServiceCall:
                        Permission.For("New_ServiceCall_Relation");
                        request._TypeIsReverse = Validator.Parse<bool>(request.TypeIsReverse, "TypeIsReverse");
                        break;
                    case RenlazaType.Task:

                        // When the related item is a Task, the permission follows the main item,
                        // so adding a task to a Change needs New_Change_Task. Main types outside
                        // the five listed get no permission check.
                        switch (request._ItemType)
                        {
                            case RenlazaType.Change:
                                Permission.For("New_Change_Task");
                                break;
                            case RenlazaType.Incident:
                                Permission.For("New_Incident_Task");
                                break;
                            case RenlazaType.Problem:
                                Permission.For("New_Problem_Task");
                                break;
                            case RenlazaType.Release:
                                Permission.For("New_Release_Task");
                                break;
                            case RenlazaType.ServiceCall:
                                Permission.For("New_ServiceCall_Task");
                                break;
                        }

                        request._TypeIsReverse = Validator.Parse<bool>(request.TypeIsReverse, "TypeIsReverse");
                        break;
                    case RenlazaType.Project:
                        request._TypeIsReverse = Validator.Parse<bool>(request.TypeIsReverse, "TypeIsReverse");
                        break;
                    case RenlazaType.MasterAgreement:
                        break;
                }
 
                // Both ids are checked after the switch, so a permission failure is reported
                // before an invalid id.
                if (request.RelatedItemId <= 0)
                {
                    throw new ArgumentException("InvalidRelatedItemId");
                }

                if (request.RelationTypeId <= 0)
                {
                    throw new ArgumentException("InvalidRelationTypeId");
                }

                // Send is reached only after both ids are positive.
                result = Send<AddRelationCommand.Response>(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureAddRelatedItem", "ItemRESTRelation", "AddRelatedItem");
            }

            return result;
        }

        /// <summary>
        /// Elimina la realción que tiene un caso con otro caso    
        /// </summary>
        /// <param name="id">Indetificador del item</param>
        /// <param name="itemType">Tipo de item</param>
        /// <param name="relatedItemId">Indetificador del item relacionado</param>
        /// <param name="relatedItemType">Tipo de item a relacionar</param>
        /// <param name="relationTypeId">Indetificador del tipo de relacion</param>
        /// <param name="isReverse">es la propiedad de el tipo de relacion</param>
        /// <param name="isSolution">Indica si es un caso con solución</param>
        /// <returns>El response del llamado</returns>
        public DeleteRelationCommand.Response DeleteRelation(string id, string itemType, string relatedItemId, string relatedItemType, string relationTypeId, string isReverse, string isSolution)
        {
            // Left at its default on failure.
            DeleteRelationCommand.Response result = default(DeleteRelationCommand.Response);

            try
            {
                // relationTypeId and isReverse are not required up front. Whether they are parsed
                // depends on the related type below.
                Validator.NotEmpty(id, "Id");
                Validator.NotEmpty(itemType, "ItemType");
                Validator.NotEmpty(relatedItemId, "RelatedItemId");
                Validator.NotEmpty(relatedItemType, "RelatedItemType");

                var request = new DeleteRelationCommand.Request();

                request.Id = Validator.Parse<int>(id, "Id");
                request._ItemType = Validator.ParseEnum<RenlazaType>(itemType, "ItemType");
                request.RelatedItemId = Validator.Parse<int>(relatedItemId, "RelatedItemId");
                request._RelatedItemType = Validator.ParseEnum<RenlazaType>(relatedItemType, "RelatedItemType");

                Validator.EnumDefined(request._ItemType, "ItemType");
                Validator.EnumDefined(request._RelatedItemType, "RelatedItemType");

                // Works like AddRelation but with Delete_*_Relation permissions. The relation type
                // id and reverse flag are parsed for the main types, Task and Project. Request,
                // Survey and Shift parse only the relation type id, and any other related type
                // parses neither, leaving their defaults.
                switch (request._RelatedItemType)
                {
                    case RenlazaType.Incident:
                        Permission.For("Delete_Incident_Relation");
                        request.RelationTypeId = Validator.Parse<int>(relationTypeId, "RelationTypeId");
                        request._TypeIsReverse = Validator.Parse<bool>(isReverse, "IsReverse");
                        break;
                    case RenlazaType.Problem:
                        Permission.For("Delete_Problem_Relation");
                        request.RelationTypeId = Validator.Parse<int>(relationTypeId, "RelationTypeId");
                        request._TypeIsReverse = Validator.Parse<bool>(isReverse, "IsReverse");
                        break;
                    case RenlazaType.Change:
                        Permission.For("Delete_Change_Relation");
                        request.RelationTypeId = Validator.Parse<int>(relationTypeId, "RelationTypeId");
                        request._TypeIsReverse = Validator.Parse<bool>(isReverse, "IsReverse");
                        break;
                    case RenlazaType.Release:
                        Permission.For("Delete_Release_Relation");
                        request.RelationTypeId = Validator.Parse<int>(relationTypeId, "RelationTypeId");
                        request._TypeIsReverse = Validator.Parse<bool>(isReverse, "IsReverse");
                        break;
                    case RenlazaType.ServiceCall:
                        Permission.For("Delete_ServiceCall_Relation");
                        request.RelationTypeId = Validator.Parse<int>(relationTypeId, "RelationTypeId");
                        request._TypeIsReverse = Validator.Parse<bool>(isReverse, "IsReverse");
                        break;
                    case RenlazaType.Task:

                        // For task relations, the Remove_*_Task permission follows the main item's
                        // type, so removing a task from a Problem needs Remove_Problem_Task.
                        switch (request._ItemType)
                        {
                            case RenlazaType.Change:
                                Permission.For("Remove_Change_Task");
                                break;
                            case RenlazaType.Incident:
                                Permission.For("Remove_Incident_Task");
                                break;
                            case RenlazaType.Problem:
                                Permission.For("Remove_Problem_Task");
                                break;
                            case RenlazaType.Release:
                                Permission.For("Remove_Release_Task");
                                break;
                            case RenlazaType.ServiceCall:
                                Permission.For("Remove_ServiceCall_Task");
                                break;
                        }

                        request.RelationTypeId = Validator.Parse<int>(relationTypeId, "RelationTypeId");
                        request._TypeIsReverse = Validator.Parse<bool>(isReverse, "IsReverse");
                        break;
                    case RenlazaType.Project:
                        request.RelationTypeId = Validator.Parse<int>(relationTypeId, "RelationTypeId");
                        request._TypeIsReverse = Validator.Parse<bool>(isReverse, "IsReverse");
                        break;
                    case RenlazaType.Request:
                    case RenlazaType.Survey:
                    case RenlazaType.Shift:
                        request.RelationTypeId = Validator.Parse<int>(relationTypeId, "RelationTypeId");
                        break;
                }

                result = Send<DeleteRelationCommand.Response>(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureDeleteRelatedItem", "ItemRESTRelation", "DeleteRelation");
            }

            return result;
        }

        /// <summary>
        /// Obtiene la lista de causas que tiene un item con su relacion
        /// </summary>
        /// <param name="itemType">Identificador del tipo de item principal</param>
        /// <param name="relatedItemType">Identificador del tipo de item al item a relacionar</param>
        /// <param name="language">Identificador del lenguaje del usuario</param>
        /// <returns>Lista de causas</returns>
        public GetCausesRelationCommand.Response GetCausesRelation(string itemType, string relatedItemType, string language)
        {
            // Left at its default on failure.
            GetCausesRelationCommand.Response result = default(GetCausesRelationCommand.Response);

            try
            {
                Validator.NotEmpty(itemType, "ItemType");
                Validator.NotEmpty(relatedItemType, "RelatedItemType");

                // An omitted language becomes "ESP" before parsing.
                if (string.IsNullOrEmpty(language))
                {
                    language = "ESP";
                }

                // All three values use Validator.Parse and are not tested one by one with
                // EnumDefined. Validate is the last check before sending.
                var request = new GetCausesRelationCommand.Request()
                {
                    ItemType = Validator.Parse<RenlazaType>(itemType, "ItemType"),
                    RelatedItemType = Validator.Parse<RenlazaType>(relatedItemType, "RelatedItemType"),
                    Language = Validator.Parse<Language>(language, "Language"),
                };

                Validator.Validate(request);

                result = Send<GetCausesRelationCommand.Response>(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureGetCausesRelation", "ItemRESTRelation", "GetCausesRelation");
            }

            return result;
        }

        /// <summary>
        /// Obtiene los tipos de items que se pueden relacionar con el item actual
        /// </summary>
        /// <param name="itemType">tipo de item</param>
        /// <param name="relatedType">tipo de realción del item</param>
        /// <param name="language">Identificador del lenguaje</param>
        /// <returns>Lista de datos para la relación de items</returns>
        public GetItemTypeToRelateCommand.Response GetItemTypeToRelated(string itemType, string relatedType, string language)
        {
            // Left at its default on failure.
            var result = default(GetItemTypeToRelateCommand.Response);

            try
            {
                Validator.NotEmpty(itemType, "ItemType");
                Validator.NotEmpty(relatedType, "RelatedType");

                if (string.IsNullOrEmpty(language))
                {
                    language = "ESP";
                }

                // The relation kind is parsed into the RelatedType enum, which is separate from
                // RenlazaType, and stored in the Relatedtype property.
                var request = new GetItemTypeToRelateCommand.Request()
                {
                    ItemType = Validator.Parse<RenlazaType>(itemType, "ItemType"),
                    Language = Validator.Parse<Language>(language, "Language"),
                    Relatedtype = Validator.Parse<RelatedType>(relatedType, "RelatedType"),
                };

                // All three parsed values are tested for membership before sending.
                Validator.EnumDefined(request.ItemType, "ItemType");
                Validator.EnumDefined(request.Language, "Language");
                Validator.EnumDefined(request.Relatedtype, "RelatedType");

                result = Send<GetItemTypeToRelateCommand.Response>(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureGetItemTypeToRelated", "ItemRESTRelation", "GetItemTypeToRelated");
            }

            return result;
        }

        /// <summary>
        /// obtiene las relaciones de un item 
        /// </summary>
        /// <param name="id">Indentificador del item</param>
        /// <param name="itemType">Tipo de item</param>
        /// <param name="repository">Identificador del repositorio</param>
        /// <param name="language">Identificador del lenguaje</param>
        /// <param name="request">Permite filtrar la lista de casos relacionados.</param>
        /// <returns>Response de la solicitud</returns>
        public GetRelationsCommand.Response GetRelations(string id, string itemType, string repository, string language, GetRelationsCommand.Request request)
        {
            // Left at its default on failure.
            GetRelationsCommand.Response result = default(GetRelationsCommand.Response);

            try
            {
                // The body is required even though id, type, repository and language arrive
                // separately. Those route values replace the matching body fields.
                if (request == null)
                {
                    throw new ArgumentException("RequestNeedsSomeArguments");
                }

                Validator.NotEmpty(id, "Id");
                Validator.NotEmpty(itemType, "ItemType");

                request.Id = Validator.Parse<int>(id, "Id");
                request.ItemType = Validator.ParseEnum<RenlazaType>(itemType, "ItemType");

                // The repository defaults to Opened when omitted, and the language defaults to
                // "ESP" below.
                if (string.IsNullOrEmpty(repository))
                {
                    request.Repository = RepositoryType.Opened;
                }
                else
                {
                    request.Repository = Validator.ParseEnum<RepositoryType>(repository, "Repository");                   
                }

                if (string.IsNullOrEmpty(language))
                {
                    language = "ESP";
                }

                request.Language = Validator.ParseEnum<Language>(language, "Language");

                Validator.EnumDefined(request.ItemType, "ItemType");
                Validator.EnumDefined(request.Repository, "Repository");
                Validator.EnumDefined(request.Language, "Language");

                // Filtering by relation type needs the related item type, and when that type is
                // one of the seven main kinds the reverse flag is needed too. RelationTypeId 3
                // with RelatedItemType Change and no TypeIsReverse raises IsReverseIsRequired,
                // while with Survey no flag is needed.
                if (request.RelationTypeId.HasValue)
                {
                    if (!request.RelatedItemType.HasValue)
                    {
                        throw new ArgumentException("RelatedItemTypeIsRequired");
                    }

                    if (request.RelatedItemType.HasValue)
                    {
                        switch (request.RelatedItemType.GetValueOrDefault())
                        {
                            case RenlazaType.Incident:
                            case RenlazaType.ServiceCall:
                            case RenlazaType.Problem:
                            case RenlazaType.Change:
                            case RenlazaType.Release:
                            case RenlazaType.Task:
                            case RenlazaType.Project:

                                if (!request.TypeIsReverse.HasValue)
                                {
                                    throw new ArgumentException("IsReverseIsRequired");
                                }

                                break;
                        }
                    }
                }

                // Without RelationTypeId, none of the related-type checks apply and the request is
                // sent as filled.
                result = Send<GetRelationsCommand.Response>(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureGetRelations", "ItemRESTRelation", "GetRelations");
            }

            return result;
        }

        /// <summary>
        /// Busca los items de un tipo especifico a relacionar
        /// </summary>
        /// <param name="id">identificador del item</param>
        /// <param name="itemType">tipo de item para realizar la relacion</param>
        /// <param name="relatedItemType">tipo de item relacionado </param>
        /// <param name="relationTypeId">identificador del tipo de relación </param>
        /// <param name="projectId">identificador del proyecto</param>
        /// <param name="criteria">criterio de filtro</param>
        /// <returns>lista de los items buscados para relacionar</returns>
        public SearchItemsCommand.Response SearchItemsToRelation(
            string id,
            string itemType,
            string relatedItemType,
            string relationTypeId,
            string projectId,
            string criteria)
        {
            // Left at its default on failure.
            SearchItemsCommand.Response result = default(SearchItemsCommand.Response);

            try
            {
                // Every value except criteria is required. Criteria is passed on as given and may
                // be null or empty.
                Validator.NotEmpty(id, "Id");
                Validator.NotEmpty(itemType, "ItemType");
                Validator.NotEmpty(projectId, "ProjectId");
                Validator.NotEmpty(relationTypeId, "RelationTypeId");
                Validator.NotEmpty(relatedItemType, "RelatedItemType");

                var request = new SearchItemsCommand.Request()
                {
                    Id = Validator.Parse<int>(id, "Id"),
                    ItemType = Validator.ParseEnum<RenlazaType>(itemType, "ItemType"),
                    Criteria = criteria,
                    ProjectId = Validator.Parse<int>(projectId, "ProjectId"),
                    RelatedItemType = Validator.ParseEnum<RenlazaType>(relatedItemType, "RelatedItemType"),
                    RelationTypeId = Validator.Parse<int>(relationTypeId, "RelationTypeId"),
                };

                // Request and Survey are refused as the main item type after parsing, and every
                // other type is sent.
                switch (request.ItemType)
                {
                    case RenlazaType.Request:
                    case RenlazaType.Survey:
                        throw new ArgumentException("InvalidItemType");
                }

                result = Send<SearchItemsCommand.Response>(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureSearchItemsToRelation", "ItemRESTRelation", "SearchItemsToRelation");
            }

            return result;
        }

        #endregion

        #region ItemREST
        /// <summary>
        /// Exportar a excel
        /// </summary>
        /// <param name="request">Parámetros del request</param>
        /// <param name="language">Idioma para el excel</param>
        /// <returns>Excel exportado correctamente</returns>
        public Stream ExportExcel(ExportExcelCommand.Request request, string language)
        {
            // Left null when a check or Send fails and HandleException returns.
            Stream result = default(Stream);

            try
            {
                if (request == null)
                {
                    throw new ArgumentException("RequestNeedsSomeArguments");
                }

                // An omitted language becomes "ESP", and the parsed value is not tested with
                // EnumDefined.
                if (string.IsNullOrEmpty(language))
                {
                    language = "ESP";
                }

                request.Language = Validator.ParseEnum<Language>(language, "Language");

                // SearchMethod chooses between list export and search export and must be given.
                if (!request.SearchMethod.HasValue)
                {
                    throw new ArgumentException("SearchListIsRequired");
                }

                // At least one column is required, since the export has nothing to lay out
                // otherwise.
                if (request.Columns == null || request.Columns.Count.Equals(0))
                {
                    throw new ArgumentException("ColumnsIsRequired");
                }

                // Repository is a string in this request, and it defaults to the text "Opened",
                // not an enum value.
                if (string.IsNullOrEmpty(request.Repository))
                {
                    request.Repository = "Opened";
                }

                // Both modes need a non-zero ViewId, so a negative one is accepted, and both turn
                // null Types and Projects into empty lists. Only Search also needs a non-empty
                // Criteria list, and any other SearchMethod value is refused.
                switch (request.SearchMethod)
                {
                    case ExportExcelCommand.Search.List:

                        if (!request.ViewId.HasValue || request.ViewId.Equals(0))
                        {
                            throw new ArgumentException("ViewIdIsRequired");
                        }

                        if (request.Types == null)
                        {
                            request.Types = new List<ExportExcelCommand.Type>();
                        }

                        if (request.Projects == null)
                        {
                            request.Projects = new List<ExportExcelCommand.Projects>();
                        }

                        break;
                    case ExportExcelCommand.Search.Search:

                        if (request.Criteria == null || request.Criteria.Count.Equals(0))
                        {
                            throw new ArgumentException("CriteriaNeedsSomeArguments");
                        }

                        if (!request.ViewId.HasValue || request.ViewId.Equals(0))
                        {
                            throw new ArgumentException("ViewIdIsRequired");
                        }

                        if (request.Types == null)
                        {
                            request.Types = new List<ExportExcelCommand.Type>();
                        }

                        if (request.Projects == null)
                        {
                            request.Projects = new List<ExportExcelCommand.Projects>();
                        }

                        break;
                    default: throw new ArgumentException("InvalidSearchMethod");
                }
             
                // Only the response's StreamFile is returned. The headers are set after Send, so a
                // failed export leaves the HTTP response without attachment headers.
                result = Send<ExportExcelCommand.Response>(request).StreamFile;

                var response = System.Web.HttpContext.Current.Response;
                // The download name is request.FileName plus ".xlsx". A null FileName gives just
                // ".xlsx", because string concatenation treats null as empty.
                response.AddHeader("Content-Disposition", $"attachment; filename=\"{request.FileName + ".xlsx"}\"");
                response.ContentType = "application/octet-stream";
                response.Buffer = false;
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureExportExcel", "ItemREST", "ExportExcel");
            }

            return result;
        }

        /// <summary>
        /// obtiene categorias por servicio
        /// </summary>
        /// <param name="itemType">tipo de item </param>
        /// <param name="serviceId">identificador de servicio</param>
        /// <param name="dataType">es para identificar si es solo servicio, o para categorias</param>
        /// <param name="parentId">identificador de la categoria padres</param>
        /// <returns>retorna la relación</returns>
        public GetCategoryByServiceCommand.Response GetCategoriesByService(string itemType, string serviceId, string dataType, string parentId)
        {
            // Left at its default on failure.
            GetCategoryByServiceCommand.Response result = default(GetCategoryByServiceCommand.Response);

            try
            {
                Validator.NotEmpty(itemType, "itemType");
                Validator.NotEmpty(serviceId, "serviceId");

                var request = new GetCategoryByServiceCommand.Request()
                {
                    ItemType = Validator.ParseEnum<RenlazaType>(itemType, "itemType"),
                    ServiceId = Validator.Parse<int>(serviceId, "serviceId"),
                };

                // An omitted dataType means CategoryWithSerivicesAssociated.
                if (string.IsNullOrEmpty(dataType))
                {
                    request.DataType = DataTreeType.CategoryWithSerivicesAssociated;
                }
                else
                {
                    request.DataType = Validator.ParseEnum<DataTreeType>(dataType, "DataTreeType");
                }

                // Only ChildrenCategory needs a parent id, and for other data types parentId is
                // ignored even when given.
                if (request.DataType.Equals(DataTreeType.ChildrenCategory))
                {
                    Validator.NotEmpty(parentId, "parentId");
                    request.ParentId = Validator.Parse<int>(parentId, "parentId");
                }

                result = Send<GetCategoryByServiceCommand.Response>(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureGetCategoriesByService", "ItemREST", "GetCategories");
            }

            return result;
        }

        /// <summary>
        /// Obtiene el calendario de cambios iCalendar
        /// </summary>
        /// <param name="projectId">Id del Calendario de cambios</param>
        /// <param name="request">GetChangeFSCCommand</param>
        /// <returns>Retorna la lista de cambios</returns>
        public GetChangeFSCCommand.Response GetChangeFSC(string projectId, GetChangeFSCCommand.Request request)
        {
            // Left at its default on failure.
            var result = default(GetChangeFSCCommand.Response);

            try
            {
                if (request == null)
                {
                    throw new ArgumentException("RequestNeedsSomeArguments");
                }

                // A route project id replaces the body Id. Without one, the body value stays.
                if (!string.IsNullOrEmpty(projectId))
                {
                    request.Id = Validator.Parse<int>(projectId, "projectId");
                }

                // HasDate is set only when both dates are present. With only an initial date, it
                // keeps its existing value.
                if (request.InitialDate.HasValue)
                {
                    if (request.FinalDate.HasValue)
                    {
                        request.HasDate = true;
                    }
                }

                result = Send<GetChangeFSCCommand.Response>(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureGetChangeFSC", "ItemREST", "GetChangeFSC");
            }

            return result;
        }

        /// <summary>
        /// Obtiene el calendario de cambios iCalendar
        /// </summary>
        /// <param name="projectId">Id del Calendario de cambios</param>
        /// <param name="request">GetChangeFSCByUserCommand</param>
        /// <returns>Retorna la lista de cambios</returns>
        public GetChangeFSCByUserCommand.Response GetChangeFSCByUser(string projectId, GetChangeFSCByUserCommand.Request request)
        {
            // Starts as a new Response rather than null, unlike GetChangeFSC.
            GetChangeFSCByUserCommand.Response result = new GetChangeFSCByUserCommand.Response();

            try
            {
                if (request == null)
                {
                    throw new ArgumentException("RequestNeedsSomeArguments");
                }

                // The route project id is parsed when a route value is given; otherwise the body
                // Id is kept.
                if (!string.IsNullOrEmpty(projectId))
                {
                    request.Id = Validator.Parse<int>(projectId, "projectId");
                }

                // Uses the same two-date rule as GetChangeFSC, so HasDate is only set when
                // InitialDate and FinalDate both have values.
                if (request.InitialDate.HasValue)
                {
                    if (request.FinalDate.HasValue)
                    {
                        request.HasDate = true;
                    }
                }

                result = Send<GetChangeFSCByUserCommand.Response>(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureGetChangeFSCByUser", "ItemREST", "GetChangeFSCByUser");
            }

            return result;
        }

        /// <summary>
        /// obtener cantidad de items similares at item actual
        /// </summary>
        /// <param name="itemType">tipo de item</param>
        /// <param name="categoryId">identificador de la categoria</param>
        /// <param name="ciId">identificador del ci</param>
        /// <param name="projectId">identificador del proyecto</param>
        /// <param name="serviceId">identificador del servicio</param>
        /// <param name="filter">filtrado</param>
        /// <returns>cantidad de items</returns>
        public GetCountSimilarItemsCommand.Response GetCountSimilar(string itemType, string categoryId, string ciId, string projectId, string serviceId, string filter)
        {
            // Starts as an empty Response, so a failure that HandleException lets return still
            // gives an object.
            GetCountSimilarItemsCommand.Response result = new GetCountSimilarItemsCommand.Response();
            try
            {
                GetCountSimilarItemsCommand.Request request = new GetCountSimilarItemsCommand.Request();

                // Item type is the only required argument.
                if (string.IsNullOrEmpty(itemType))
                {
                    throw new ArgumentException("ItemTypeIsRequired");
                }

                request.ItemType = Validator.ParseEnum<RenlazaType>(itemType, "itemType");
                // The filter is copied as given, null included.
                request.Filter = filter;

                // Each of the four numeric filters is set only when supplied. An empty value
                // leaves that property at the request's default.
                if (!string.IsNullOrEmpty(categoryId))
                {
                    request.CategoryId = Validator.Parse<int>(categoryId, "categoryId");
                }

                if (!string.IsNullOrEmpty(ciId))
                {
                    request.CiId = Validator.Parse<int>(ciId, "ciId");
                }

                if (!string.IsNullOrEmpty(projectId))
                {
                    request.ProjectId = Validator.Parse<int>(projectId, "projectId");
                }

                if (!string.IsNullOrEmpty(serviceId))
                {
                    request.ServiceId = Validator.Parse<int>(serviceId, "serviceId");
                }

                result = Send<GetCountSimilarItemsCommand.Response>(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureGetCountSimilar", "ItemREST", "GetCountSimilar");
            }

            return result;
        }

        /// <summary>
        /// Obtiene los campos para la busqueda avanzada
        /// </summary>
        /// <param name="searchType">tipo de busqueda</param>
        /// <param name="itemType">tipo de item</param>
        /// <param name="projectId">identificador del proyecto</param>
        /// <returns>Lista de campos de la busqueda</returns>
        public GetFieldsBySearchItemsCommand.Response GetFields(string searchType, string itemType, string projectId)
        {
            // Left at its default on failure.
            var result = default(GetFieldsBySearchItemsCommand.Response);

            try
            {
                Validator.NotEmpty(searchType, "searchType");
                var request = new GetFieldsBySearchItemsCommand.Request();
                request.SearchType = Validator.ParseEnum<SearchType>(searchType, "searchType");

                Validator.EnumDefined(request.SearchType, "searchType");
                // Item-based search types need itemType, and project-based ones need projectId,
                // with the other argument ignored in each case. searchType OpenProjects with
                // projectId "9" sends ProjectId 9 and no item type.
                switch (request.SearchType)
                {
                    case SearchType.Items:
                    case SearchType.ItemsOnly:
                    case SearchType.ProjectClient:
                        Validator.NotEmpty(itemType, "itemType");
                        request.ItemType = Validator.ParseEnum<RenlazaType>(itemType, "itemType");
                        break;
                    
                    case SearchType.OpenedClosedProjects:
                    case SearchType.OpenProjects:
                    case SearchType.ClosedProjects:
                    case SearchType.Operatives:
                        Validator.NotEmpty(projectId, "projectId");
                        request.ProjectId = Validator.Parse<int>(projectId, "projectId");                       
                        break;
                    default:
                        // Search types outside the seven listed are refused.
                        throw new ArgumentException("InvalidSearchType");
                }

                result = Send<GetFieldsBySearchItemsCommand.Response>(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureGetFields", "ItemREST", "GetFields");
            }

            return result;
        }

        /// <summary>
        /// Obtiene la lista de los campos con la informacion de la busqueda avanzada
        /// </summary>
        /// <param name="fieldType">tipo de campo</param>
        /// <param name="fieldId">identificador del campo</param>
        /// <param name="searchType">tipo de busqueda</param>
        /// <param name="itemType">tipo de item</param>
        /// <param name="projectId">identificador del proyecto</param>
        /// <returns>Lista con los campos de busqueda</returns>
        public GetFieldsListBySearchItemsCommand.Response GetFieldsList(string fieldType, string fieldId, string searchType, string itemType, string projectId)
        {
            // Left at its default on failure.
            var result = default(GetFieldsListBySearchItemsCommand.Response);

            try
            {
                Validator.NotEmpty(fieldType, "fieldType");
                Validator.NotEmpty(fieldId, "fieldId");
                var request = new GetFieldsListBySearchItemsCommand.Request();
                request.FieldType = Validator.ParseEnum<FieldType>(fieldType, "fieldType");
                Validator.EnumDefined(request.FieldType, "fieldType");
                request.FieldId = Validator.Parse<int>(fieldId, "fieldId");

                // AdditionalField needs a search type, Project needs only a project id, and
                // Category needs nothing beyond fieldId. Other field types are refused.
                switch (request.FieldType)
                {
                    case FieldType.AdditionalField:

                        Validator.NotEmpty(searchType, "searchType");
                        request.SearchType = Validator.ParseEnum<SearchType>(searchType, "searchType");
                        Validator.EnumDefined(request.SearchType, "searchType");

                        // ProjectClient additional fields need no project or item type, and any
                        // other search type needs both.
                        switch (request.SearchType)
                        {
                            case SearchType.ProjectClient:

                                break;
                            default:

                                Validator.NotEmpty(projectId, "projectId");
                                Validator.NotEmpty(itemType, "itemType");
                                request.ProjectId = Validator.Parse<int>(projectId, "projectId");
                                // The item type here uses Validator.Parse rather than ParseEnum,
                                // followed by an explicit EnumDefined check.
                                request.ItemType = Validator.Parse<RenlazaType>(itemType, "itemType");
                                Validator.EnumDefined(request.ItemType, "itemType");
                                break;
                        }

                        break;
                    case FieldType.Project:
                        Validator.NotEmpty(projectId, "projectId");
                        request.ProjectId = Validator.Parse<int>(projectId, "projectId");

                        break;
                    case FieldType.Category:
                        break;
                    default:
                        throw new ArgumentException("InvalidFieldType");
                }

                result = Send<GetFieldsListBySearchItemsCommand.Response>(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureGetFieldsList", "ItemREST", "GetFieldsList");
            }

            return result;
        }

        /// <summary>
        /// Obtiene los parametros necesarios para la Interfaz de MajorProblem
        /// </summary>
        /// <param name="language">lenguaje</param>
        /// <returns>Lista con los campos de busqueda</returns>
        public GetInterfacesMajorProblemCommand.Response GetInterfacesMajorProblem(string language)
        {
            // Left at its default on failure.
            var result = default(GetInterfacesMajorProblemCommand.Response);

            try
            {
                GetInterfacesMajorProblemCommand.Request request = new GetInterfacesMajorProblemCommand.Request();

                // The "ESP" default goes through ParseEnum like a caller's value, so both paths
                // build the enum the same way.
                if (string.IsNullOrEmpty(language))
                {
                    request.Language = Validator.ParseEnum<Language>("ESP", "language");
                }
                else
                {
                    request.Language = Validator.ParseEnum<Language>(language, "language");
                }

                result = Send<GetInterfacesMajorProblemCommand.Response>(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureGetInterfacesMajorProblem", "ItemREST", "GetInterfacesMajorProblem");
            }

            return result;
        }

        /// <summary>
        /// Obtiene los tipos que nos relaciona el cliente con el item
        /// </summary>
        /// <param name="itemType">Tipo de item</param>
        /// <param name="projectId">Identificador del proyecto</param>
        /// <param name="request">Request del servicio.</param>
        /// <returns>Lista con los tipos relacionados</returns>
        public GetItemsByClientCommand.Response GetItemsByClient(string itemType, string projectId, GetItemsByClientCommand.Request request)
        {
            // Left at its default on failure.
            GetItemsByClientCommand.Response result = default(GetItemsByClientCommand.Response);

            try
            {
                Validator.NotEmpty(itemType, "itemType");
                Validator.NotEmpty(projectId, "projectId");

                // A missing body becomes one with empty lists, and a body without criteria gets an
                // empty criteria list.
                if (request == null)
                {
                    request = new GetItemsByClientCommand.Request()
                    {
                        Criteria = new List<Renlaza.Application.Services.Entities.SearchCriteria>(),
                        Types = new List<GetItemsByClientCommand.Type>(),
                        Projects = new List<GetItemsByClientCommand.Projects>()
                    };
                }
                else if (request.Criteria == null)
                {
                    request.Criteria = new List<Renlaza.Application.Services.Entities.SearchCriteria>();
                }

                // Types and Projects are always replaced with single entries built from the route
                // values, discarding any sent in the body. itemType "Change" and projectId "4"
                // give one Type Change and one Project 4.
                request.Types = new List<GetItemsByClientCommand.Type>();
                request.Types.Add(new GetItemsByClientCommand.Type()
                {
                    ItemType = Validator.ParseEnum<RenlazaType>(itemType, "itemType"),
                });

                request.Projects = new List<GetItemsByClientCommand.Projects>();
                request.Projects.Add(new GetItemsByClientCommand.Projects()
                {
                    Project = Validator.Parse<int>(projectId, "projectId")
                });
                result = Send<GetItemsByClientCommand.Response>(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureGetItemsByClient", "ItemREST", "GetItemsByClient");
            }

            return result;
        }

        /// <summary>
        /// Obtiene los tipos de licencias
        /// </summary>
        /// <returns>Lista con tipos de elementos</returns>
        public GetTypesCommand.Response GetLicensesTypes()
        {
            // Left at its default on failure.
            GetTypesCommand.Response result = default(GetTypesCommand.Response);

            try
            {
                // The request carries no parameters.
                GetTypesCommand.Request request = new GetTypesCommand.Request();

                result = Send<GetTypesCommand.Response>(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureGetLicensesTypes", "ItemREST", "GetLicensesTypes");
            }

            return result;
        }

        /// <summary>
        /// Obtiene las plantillas de envío de correo de un item
        /// </summary>
        /// <param name="itemType">tipo de item</param>
        /// <param name="modelId">identificador del modelo en el que se está parado para buscar las plantillas</param>
        /// <returns>Plantillas encontradas para el itemtf</returns>
        public GetMailTemplatesCommand.Response GetMailTemplates(string itemType, string modelId)
        {
            // Left at its default on failure.
            GetMailTemplatesCommand.Response result = default(GetMailTemplatesCommand.Response);

            try
            {
                // No NotEmpty checks come before parsing. Both values go straight to the parse
                // calls.
                var request = new GetMailTemplatesCommand.Request
                {
                    ItemType = Validator.ParseEnum<RenlazaType>(itemType, "ItemType"),
                    ModelId = Validator.Parse<int>(modelId, "ModelId")
                };

                result = Send<GetMailTemplatesCommand.Response>(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureGetMailTemplates", "ItemREST", "GetMailTemplates");
            }

            return result;
        }

        /// <summary>
        /// Obtiene los modelos por categoría
        /// </summary>
        /// <param name="itemType">tipo de item</param>
        /// <param name="categoryId">identificador de la categoria</param>
        /// <returns>respuesta</returns>
        public GetModelByCategoryCommand.Response GetModelByCategory(string itemType, string categoryId)
        {
            // Left at its default on failure.
            GetModelByCategoryCommand.Response result = default(GetModelByCategoryCommand.Response);

            try
            {
                Validator.NotEmpty(itemType, "itemType");
                Validator.NotEmpty(categoryId, "categoryId");

                GetModelByCategoryCommand.Request request = new GetModelByCategoryCommand.Request()
                {
                    ItemType = Validator.ParseEnum<RenlazaType>(itemType, "itemType"),
                    CategoryId = Validator.Parse<int>(categoryId, "categoryId"),
                };

                // Validate runs after both values are parsed into the request.
                Validator.Validate(request);

                result = Send<GetModelByCategoryCommand.Response>(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureGetModelByCategory", "ItemREST", "GetModelByCategory");
            }

            return result;
        }

        /// <summary>
        /// Obtiene los operadores dependiendo del tipo de campo de busqueda
        /// </summary>
        /// <param name="searchFieldType">tipo de campo de busqueda</param>
        /// <returns>Lista de operadores</returns>
        public GetOperatorsBySearchItemsCommand.Response GetOperators(string searchFieldType)
        {
            // Left at its default on failure.
            var result = default(GetOperatorsBySearchItemsCommand.Response);

            try
            {
                Validator.NotEmpty(searchFieldType, "searchFieldType");
                var request = new GetOperatorsBySearchItemsCommand.Request();
                // The search field type uses the FieldType enum shared with GetFieldsList.
                request.SearchFieldType = Validator.ParseEnum<FieldType>(searchFieldType, "searchFieldType");
                Validator.EnumDefined(request.SearchFieldType, "searchFieldType");

                result = Send<GetOperatorsBySearchItemsCommand.Response>(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureGetOperators", "ItemREST", "GetOperators");
            }

            return result;
        }

        /// <summary>
        /// Motivos de re-asignación
        /// </summary>
        /// <returns>Response del servicio</returns>
        public GetReassignmentReasonsCommand.Response GetReassignmentReasons()
        {
            // Left at its default on failure.
            GetReassignmentReasonsCommand.Response result = default(GetReassignmentReasonsCommand.Response);

            try
            {
                // The request carries no parameters.
                GetReassignmentReasonsCommand.Request request = new GetReassignmentReasonsCommand.Request();

                result = Send<GetReassignmentReasonsCommand.Response>(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureGetReassignmentReasons", "ItemREST", "GetReassignmentReasons");
            }

            return result;
        }

        /// <summary>
        /// obtener los items similares
        /// </summary>
        /// <param name="request">parametros de busqueda</param>
        /// <param name="itemType">tipo de item</param>
        /// <param name="categoryId">identificador de la categoria</param>
        /// <param name="ciId">identificador del ci</param>
        /// <param name="projectId">identificador del proyecto</param>
        /// <param name="serviceId">identificador del servicio</param>
        /// <param name="filter">texto de busqueda</param>
        /// <returns>cantidad de items similares que aplican para el item</returns>
        public GetSimilarItemsCommand.Response GetSimilarItems(GetSimilarItemsCommand.Request request, string itemType, string categoryId, string ciId, string projectId, string serviceId, string filter)
        {
            // Starts as an empty Response, as in GetCountSimilar.
            GetSimilarItemsCommand.Response result = new GetSimilarItemsCommand.Response();
            try
            {
                // A null body is replaced, so the method can run from route values alone.
                if (request == null)
                {
                    request = new GetSimilarItemsCommand.Request();
                }

                // The defaults are the Opened repository, ordering by "Id", the "Desc" order type
                // and a page size of 10. Only a PageSize of exactly 0 is replaced, so -5 stays -5.
                if (string.IsNullOrEmpty(request.Repository))
                {
                    request._Repository = RepositoryType.Opened;
                }
                else
                {
                    request._Repository = Validator.ParseEnum<RepositoryType>(request.Repository, "Repository");
                }

                if (string.IsNullOrEmpty(request.ColumnOrder))
                {
                    request.ColumnOrder = "Id";
                }

                if (string.IsNullOrEmpty(request.OrderType))
                {
                    request.OrderType = "Desc";
                }

                if (request.PageSize.Equals(0))
                {
                    request.PageSize = 10;
                }

                // Item type is checked after the body defaults, so an omitted type is refused even
                // when the body is complete.
                if (string.IsNullOrEmpty(itemType))
                {
                    throw new ArgumentException("ItemTypeIsRequired");
                }

                request.ItemType = Validator.ParseEnum<RenlazaType>(itemType, "itemType");
                // The filter is copied as given, null included.
                request.Filter = filter;

                // The optional numeric filters work as in GetCountSimilar, each set only when
                // supplied.
                if (!string.IsNullOrEmpty(categoryId))
                {
                    request.CategoryId = Validator.Parse<int>(categoryId, "categoryId");
                }

                if (!string.IsNullOrEmpty(ciId))
                {
                    request.CiId = Validator.Parse<int>(ciId, "ciId");
                }

                if (!string.IsNullOrEmpty(projectId))
                {
                    request.ProjectId = Validator.Parse<int>(projectId, "projectId");
                }

                if (!string.IsNullOrEmpty(serviceId))
                {
                    request.ServiceId = Validator.Parse<int>(serviceId, "serviceId");
                }

                result = Send<GetSimilarItemsCommand.Response>(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureGetSimilarItems", "ItemREST", "GetSimilarItems");
            }

            return result;
        }

        /// <summary>
        /// Obtiene un listado de los estados para la busqueda
        /// </summary>
        /// <param name="request">Request a ejecutar</param>
        /// <param name="language">lenguaje actual del usuario</param>
        /// <returns>Listado de los estados que aplican para la busqueda en la consulta rápida</returns>
        public GetStatesCommand.Response GetStates(GetStatesCommand.Request request, string language)
        {
            // Left at its default on failure.
            GetStatesCommand.Response result = default(GetStatesCommand.Response);

            try
            {
                if (request == null)
                {
                    throw new ArgumentException("RequestNeedsSomeArguments");
                }

                // The types list must hold at least one entry.
                if (request.Types == null || request.Types.Count <= 0)
                {
                    throw new ArgumentException("TypesListNeedsSomeArguments");
                }

                if (string.IsNullOrEmpty(language))
                {
                    language = "ESP";
                }

                // An omitted language has already become "ESP". The parsed value is then tested
                // for membership.
                request.Language = Validator.ParseEnum<Language>(language, "language");
                Validator.EnumDefined(request.Language, "language");

                result = Send<GetStatesCommand.Response>(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureGetStates", "ItemREST", "GetStates");
            }

            return result;
        }

        /// <summary>
        /// Obtiene el objeto de plantilla de casos
        /// </summary>
        /// <param name="templateId">Código de la plantilla</param>
        /// <param name="language">Código del lenguaje</param>
        /// <returns>Lista de tareas que se pueden crear a partir del caso</returns>
        public Renlaza.Application.Services.Template.GetObjectCommand.Response GetTemplate(string templateId, string language)
        {
            // Left at its default on failure.
            Renlaza.Application.Services.Template.GetObjectCommand.Response result = default(Renlaza.Application.Services.Template.GetObjectCommand.Response);

            try
            {
                Validator.NotEmpty(templateId, "templateId");
                if (string.IsNullOrEmpty(language))
                {
                    language = "ESP";
                }

                // The template id goes into Id, and the language is parsed from text that is never
                // empty after the default above.
                Renlaza.Application.Services.Template.GetObjectCommand.Request request = new Renlaza.Application.Services.Template.GetObjectCommand.Request()
                {
                    Id = Validator.Parse<int>(templateId, "templateId"),
                    Language = Validator.ParseEnum<Language>(language, "language")
                };

                Validator.EnumDefined(request.Language, "language");

                result = Send<Renlaza.Application.Services.Template.GetObjectCommand.Response>(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureGetTemplateDetail", "ItemREST", "GetTemplate");
            }

            return result;
        }

        /// <summary>
        /// Método para obtener la lista de plantillas casos 
        /// </summary>
        /// <param name="itemType">tipo de item</param>
        /// <param name="projectId">Identificador del proyecto</param>
        /// <returns>Lista de plantillas</returns>
        public GetTemplatesCommand.Response GetTemplates(string itemType, string projectId)
        {
            // Left at its default on failure.
            GetTemplatesCommand.Response result = default(GetTemplatesCommand.Response);

            try
            {
                Validator.NotEmpty(itemType, "itemType");
                Validator.NotEmpty(projectId, "projectId");

                var request = new GetTemplatesCommand.Request()
                {
                    ItemType = Validator.ParseEnum<RenlazaType>(itemType, "itemType"),
                    ProjectId = Validator.Parse<int>(projectId, "projectId"),
                };

                // Validate runs after both values are parsed into the request.
                Validator.Validate(request);

                result = Send<GetTemplatesCommand.Response>(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureGetTemplates", "ItemREST", "GetTemplates");
            }

            return result;
        }

        /// <summary>
        /// Búsqueda para la consulta rápida
        /// </summary>
        /// <param name="request">Request para realizar la consulta</param>
        /// <param name="language">lenguaje actual del usuario</param>
        /// <returns>Listado de los items</returns>
        public ItemsQuickManagementCommand.Response ItemsQuickManagement(ItemsQuickManagementCommand.Request request, string language)
        {
            // Left at its default on failure.
            var result = default(ItemsQuickManagementCommand.Response);

            try
            {
                if (request == null)
                {
                    throw new ArgumentException("RequestNeedsSomeArguments");
                }

                // At least one project is required.
                if (request.Projects == null || request.Projects.Count.Equals(0))
                {
                    throw new ArgumentException("InvalidProjectId");
                }

                // The single Type must have a value.
                if (!request.Type.HasValue)
                {
                    throw new ArgumentException("InvalidType");
                }

                // Types must exist but, unlike Projects, may be empty.
                if (request.Types == null)
                {
                    throw new ArgumentException("InvalidTypesList");
                }

                // An Id of 0 is refused, while negative values pass.
                if (request.Id.Equals(0))
                {
                    throw new ArgumentException("IdIsRequired");
                }

                // The defaults are the Opened repository, the "Id" column order, and a page size
                // of 10 when the given size is 0.
                if (!request.Repository.HasValue)
                {
                    request.Repository = RepositoryType.Opened;
                }

                if (string.IsNullOrEmpty(request.ColumnOrder))
                {
                    request.ColumnOrder = "Id";
                }

                if (request.PageSize.Equals(0))
                {
                    request.PageSize = 10;
                }

                // An omitted language is parsed from "ESP", so both paths produce the enum through
                // ParseEnum.
                if (string.IsNullOrEmpty(language))
                {
                    request.Language = Validator.ParseEnum<Language>("ESP", "language");
                }
                else
                {
                    request.Language = Validator.ParseEnum<Language>(language, "language");
                }

                result = Send<ItemsQuickManagementCommand.Response>(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureItemsQuickManagement", "ItemREST", "ItemsQuickManagement");
            }

            return result;
        }

        /// <summary>
        /// Búsqueda en columna
        /// </summary>
        /// <param name="request">Request para realizar la consulta</param>
        /// <param name="language">lenguaje actual del usuario</param>
        /// <returns>Listado de elementos</returns>
        public SearchInColumnCommand.Response SearchInColumn(SearchInColumnCommand.Request request, string language)
        {
            // Left at its default if Send fails and HandleException returns.
            SearchInColumnCommand.Response result = default(SearchInColumnCommand.Response);

            // These checks and defaults run before the try block, so their ArgumentExceptions, and
            // any error from the language parse, reach the caller directly and not through
            // HandleException. Only Send is wrapped.
            if (request == null)
            {
                throw new ArgumentException("RequestNeedsSomeArguments");
            }

            if (request.Criteria == null || request.Criteria.Count.Equals(0))
            {
                throw new ArgumentException("CriteriaNeedsSomeArguments");
            }

            if (string.IsNullOrEmpty(language))
            {
                language = "ESP";
            }

            // A missing repository means Opened.
            if (!request.Repository.HasValue)
            {
                request.Repository = RepositoryType.Opened;
            }

            request.Language = Validator.ParseEnum<Language>(language, "language");

            try
            {
                result = Send<SearchInColumnCommand.Response>(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureSearchInColumn", "ItemREST", "SearchInColumn");
            }

            return result;
        }

        /// <summary>
        /// Búsqueda para la consulta rápida
        /// </summary>
        /// <param name="request">Request para realizar la consulta</param>
        /// <param name="language">Lenguaje del usuario</param>
        /// <returns>Listado de los items</returns>
        public SearchQuickManagementCommand.Response SearchQuickManagement(SearchQuickManagementCommand.Request request, string language)
        {
            // Left at its default on failure.
            var result = default(SearchQuickManagementCommand.Response);

            try
            {
                if (request == null)
                {
                    throw new ArgumentException("RequestNeedsSomeArguments");
                }

                // Projects must exist and be non-empty. No Type, Types or Id checks are made here,
                // unlike ItemsQuickManagement.
                if (request.Projects == null || request.Projects.Count.Equals(0))
                {
                    throw new ArgumentException("InvalidProjectId");
                }

                // The defaults are the "Id" column order, and a page size of 10 when the given
                // size is 0.
                if (string.IsNullOrEmpty(request.ColumnOrder))
                {
                    request.ColumnOrder = "Id";
                }

                if (request.PageSize.Equals(0))
                {
                    request.PageSize = 10;
                }

                if (string.IsNullOrEmpty(language))
                {
                    request.Language = Validator.ParseEnum<Language>("ESP", "language");
                }
                else
                {
                    request.Language = Validator.ParseEnum<Language>(language, "language");
                }

                result = Send<SearchQuickManagementCommand.Response>(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureSearchQuickManagement", "ItemREST", "SearchQuickManagement");
            }

            return result;
        }
        #endregion

        #region ItemVoting
        /// <summary>
        /// Agregar votacion de elementos
        /// </summary>
        /// <param name="id">Identificador del elemento</param>
        /// <param name="request">Request del servicio</param>
        /// <returns>Resultado de la operación</returns>
        public AddVoteCommand.Response AddVote(string id, AddVoteCommand.Request request)
        {
            // Left at its default on failure.
            AddVoteCommand.Response result = default(AddVoteCommand.Response);

            try
            {                
                Validator.NotEmpty(id, "id");
                // Description must be present before the route id is parsed.
                Validator.NotEmpty(request.Description, "Description");
                
                // The route id replaces any Id in the body, and the request is validated
                // afterwards.
                request.Id = Validator.Parse<int>(id, "id");
                Validator.Validate(request);
                result = Send<AddVoteCommand.Response>(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureAddVote", "ItemRESTVoting", "AddVote");
            }

            return result;
        }

        /// <summary>
        /// Obtiene los procesos de votación anteriores de los cambios.
        /// </summary>
        /// <param name="id">Identificador del elemento</param>
        /// <param name="itemType">Identificador del tipo de item</param>
        /// <param name="isClosed">Estado de apertura o cerrado del elemento</param>
        /// <returns>Resultado de la operación</returns>
        public GetPreviousProcessVotingCommand.Response GetPreviousVotingProcess(string id, string itemType, string isClosed)
        {
            // Left at its default on failure.
            GetPreviousProcessVotingCommand.Response result = default(GetPreviousProcessVotingCommand.Response);

            try
            {
                Validator.NotEmpty(id, "id");

                // Only id has a NotEmpty check, and itemType goes straight to ParseEnum.
                GetPreviousProcessVotingCommand.Request request = new GetPreviousProcessVotingCommand.Request()
                {
                    Id = Validator.Parse<int>(id, "id"),
                    ItemType = Validator.ParseEnum<RenlazaType>(itemType, "itemType")
                };

                // An omitted isClosed means false. Otherwise it must parse as a boolean.
                if (string.IsNullOrEmpty(isClosed))
                {
                    request.IsClosed = false;
                }
                else
                {
                    request.IsClosed = Validator.Parse<bool>(isClosed, "isClosed");
                }

                result = Send<GetPreviousProcessVotingCommand.Response>(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureGetPreviousVotingProcess", "ItemRESTVoting", "GetPreviousVotingProcess");
            }

            return result;
        }

        /// <summary>
        /// Consultar todos los procesos de votacion
        /// </summary>
        /// <param name="id">Identificador del elemento</param>
        /// <returns>Resultado de la operación</returns>
        public GetProcessVotingCommand.Response GetVotingProcess(string id)
        {
            // Left at its default on failure.
            GetProcessVotingCommand.Response result = default(GetProcessVotingCommand.Response);
            try
            {
                Validator.NotEmpty(id, "id");

                var request = new GetProcessVotingCommand.Request()
                {
                    Id = Validator.Parse<int>(id, "id"),
                };

                // Validate runs after the id is parsed, and only then is the request sent.
                Validator.Validate(request);
                result = Send<GetProcessVotingCommand.Response>(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureGetVotingProcess", "ItemRESTVoting", "GetVotingProcess");
            }

            return result;
        }
        #endregion
    }
}

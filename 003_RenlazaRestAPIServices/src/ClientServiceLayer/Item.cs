using System;
using System.Collections.Generic;
using GetAdditionalsFieldsCommand = Renlaza.Application.Services.AdditionalFields.GetAdditionalsFieldsCommand;
using DeleteCommand = Renlaza.Application.Services.File.DeleteCommand;
using GetFilesCommand = Renlaza.Application.Services.File.GetFilesCommand;
using Renlaza.Application.Services.Item;
using static Renlaza.Application.Services.Item.AddCommand;
using GetCategoryByServiceCommand = Renlaza.Application.Services.Item.GetCategoryByServiceCommand;
using GetQsSurveyCommand = Renlaza.Application.Services.Item.GetQsSurveyCommand;
using GetSimilarItemsCommand = Renlaza.Application.Services.Item.GetSimilarItemsCommand;
using HasSurveysPendingCommand = Renlaza.Application.Services.Item.HasSurveysPendingCommand;
using static Renlaza.Application.Services.Note.AddCommand;
using static Renlaza.Application.Services.Note.GetCommand;
using GetChangeFSCByUserCommand = Renlaza.Application.Services.Project.GetChangeFSCByUserCommand;
using Renlaza.Application.Services.Entities.USDK;
using Renlaza.Common;
using Renlaza.Common.Security;
using Renlaza.Rest.API.Infraestructure;
using Renlaza.Rest.API.Services.ClientServiceLayer;
using Renlaza.Rest.API.Services.ClientServiceLayer.Entities;
using Renlaza.Rest.API.Services.ClientServiceLayer.Interfaces;
using Renlaza.Rest.API.Services.ClientServiceLayer.Utils;
using Renlaza.Rest.API.Services.Util;
using GetObjectCommand = Renlaza.Application.Services.Item.GetObjectCommand;
using GetModelByCategoryCommand = Renlaza.Application.Services.Item.GetModelByCategoryCommand;
using Renlaza.Application.Services.Entities;
using GetInterfacesCommand = Renlaza.Application.Services.Interface.GetInterfacesCommand;
using GetItemsByClientCommand = Renlaza.Application.Services.Item.GetItemsByClientCommand;
using Renlaza.ASMS.Entities;
using Renlaza.Common.Util;
using Renlaza.Common.Entities;
using Renlaza.Common.Interfaces;
using ResponseData = Renlaza.Application.Services.Entities.USDK.ResponseData;

namespace Renlaza.Rest.API.Services.ClientServiceLayer
{
    /// <summary>
    /// Clase para implementar la interfaz IItem para la funcionalidad java de Usodeck para Casos y Solicitudes 
    /// </summary>
    public class Item : AuthenticatedWebServiceBase, IItem
    {

        /// <summary>
        /// Ejecuta operacion para adicionar un caso o solicitud 
        /// </summary>
        /// <param name="item">Parámetros para adicionar el caso o la solicitud</param>
        /// <returns>
        /// Retornar una lista de la respuesta de la operación
        /// </returns>
        public List<ResponseData> AddItem(GenericItem item)
        {
            var response = new List<ResponseData>();
            var validate = new Validate();
            Application.Services.Item.AddCommand.Response addItemResponse = null;


            try
            {

                Application.Services.Item.AddCommand.Request addItemRequest = null;
                addItemRequest = ConvertUSDK.ParseAddItem(item.DataElements);


                // A new item must carry a negative temporary id; null, zero or any positive value
                // is rejected before any parsing of additional fields or model lookup. The same
                // value is later passed to the additional-field validation as the attachment id,
                // so files uploaded under the temporary id can be matched to the new item.
                if (addItemRequest.TempItemId == null || addItemRequest.TempItemId >= 0)
                    throw new ArgumentException("InvalidTempItemId");

                addItemRequest.ListAdditionalField = ConvertUSDK.ParseGetAditionals(item.Additionals);
                addItemRequest.ConsoleType = "Client";
                addItemRequest.FileIsPublic = true;


                // The model is never taken from the caller: it is resolved from category and item
                // type, and the result overwrites whatever ModelId the parsed request carried.
                // CategoryId.Value throws InvalidOperationException when the category is missing,
                // which ends up in HandleException like any other failure.
                GetModelByCategoryCommand.Response model = null;
                {
                    var modelRequest = new GetModelByCategoryCommand.Request
                    {
                        CategoryId = addItemRequest.CategoryId.Value,
                        ItemType = addItemRequest.Type
                    };

                    model = Send(modelRequest);
                }

                // A category and item type pair with no model stops the creation here, so
                // validation and the add command never run against a null ModelId.
                if (model == null || !model.Id.HasValue)
                {
                    throw new ArgumentException("CategoryAndItemTypeHasNotModel");
                }

                addItemRequest.ModelId = model.Id;

                // Validation runs only after ModelId is set, because both checks take the model
                // together with state and type; moving these calls above the model lookup would
                // validate against the caller's value or null.
                validate.UsdkInterface(addItemRequest, addItemRequest.StateId, addItemRequest.ModelId, addItemRequest.Type);
                validate.UsdkAdditionalFields(addItemRequest.ListAdditionalField,
                                              addItemRequest.StateId,
                                              addItemRequest.ModelId,
                                              addItemRequest.Type,
                                              addItemRequest.CategoryId,
                                              addItemRequest.TempItemId, //IdAttach 
                                              Renlaza.Application.Services.Utils.Generic.RelatedType.None);

                addItemResponse = Send(addItemRequest);

                // The ID and IDBYPROJECT pairs are added only when the returned id is positive;
                // otherwise the caller gets an empty list, the same shape it gets when an
                // exception is handled.
                if (addItemResponse.Id > 0)
                {
                    response.Add(new ResponseData { Field = "ID", Value = addItemResponse.Id.ToString() });
                    response.Add(new ResponseData { Field = "IDBYPROJECT", Value = addItemResponse.IdByProject.ToString() });
                }
            }
            catch (Exception ex)
            {
                // The list is returned whether or not an exception occurred, so an empty list is
                // the only visible sign of failure here unless HandleException itself rethrows.
                HandleException(ex, "FailureAddItem", "USDKItemREST", "AddItem");
            }

            return response;
        }

        /// <summary>
        /// Metodo para agregar notas
        /// </summary>
        /// <param name="id">Identificador del caso o solicitud</param>
        /// <param name="itemType">Tipo de ítem</param>
        /// <param name="note">Estructura de parámetros para agregar la nota </param>
        /// <returns> Retorna true o false </returns>
        public bool AddNote(string id, string itemType, NoteInfo note)
        {
            // Starting from a fresh response means that, if validation or Send fails and
            // HandleException does not rethrow, the method returns the default Result instead of
            // dereferencing null.
            var result = new Application.Services.Note.AddCommand.Response();

            try
            {
                Validator.NotEmpty(id, "id");
                Validator.NotEmpty(itemType, "itemType");
                Validator.NotNull(note, "note");

                Application.Services.Note.AddCommand.Request addRequest = new Application.Services.Note.AddCommand.Request();
                // Both id and itemType must parse; a non-numeric id or an unknown type name raises
                // before the note is built.
                addRequest.ItemId = Validator.Parse<int>(id, "id");
                addRequest._ItemType = Validator.ParseEnum<RenlazaType>(itemType, "itemType");
                addRequest.Description = note.Description;
                addRequest.Visible = note.Visible;

                result = Send(addRequest);
            }
            catch (Exception ex)
            {
                HandleException(ex, "FailureAddNote", "USDKItemREST", "AddNote");
            }

            // A null result from Send would throw here, outside the try block, so this line is not
            // covered by HandleException.
            return result.Result;
        }

        /// <summary>
        /// Método para eliminar el archivo adjunto en un caso o solicitud
        /// </summary>
        /// <param name="id">Id del caso o solicitud</param>
        /// <param name="fileId">Id del archivo</param>
        /// <param name="itemType">Tipo de ítem </param>
        /// <returns>Retorna el mensaje si fue o no eliminado el archivo</returns>
        /// <param name="uploadType">UploadType identifica el origen de los archivos</param>
        public bool DeleteFile(string id, string fileId, string itemType, string uploadType)
        {
            // Like AddNote, the response is created up front so a handled failure returns the
            // default Result rather than failing on null.
            var deleteResult = new DeleteCommand.Response();

            try
            {
                Validator.NotEmpty(id, "id");
                Validator.NotEmpty(fileId, "fileId");
                Validator.NotEmpty(itemType, "itemType");
                Validator.NotEmpty(uploadType, "uploadType");

                // Files are always resolved with RelatedType.None, so this endpoint only reaches
                // attachments tied directly to the item and not to a related concept.
                var deleteRequest = new DeleteCommand.Request()
                {
                    Concept = Renlaza.Application.Services.Utils.Generic.RelatedType.None,
                    Id = Validator.Parse<int>(fileId, "fileId"),
                    ItemId = Validator.Parse<int>(id, "id"),
                    _ItemType = Validator.ParseEnum<RenlazaType>(itemType, "itemType"),
                    UploadType = Validator.ParseEnum<Renlaza.Application.Services.Utils.Generic.UploadType>(uploadType, "uploadType")
                };

                deleteResult = Send(deleteRequest);
            }
            catch (Exception ex)
            {
                HandleException(ex, "FailureDeleteFile", "USDKItemREST", "DeleteFile");
            }

            // A null deleteResult from Send would throw here, outside the try block.
            return deleteResult.Result;
        }

        /// <summary>
        /// Obtiene la lista de campos adicionales de un caso o solicitud
        /// </summary>
        /// <param name="request">Obligatorio: Id del caso o solicitud o Id del estado, y tipo de ítem (Case o Request)</param>
        /// <returns>
        /// Lista datos adicionales donde cada elemento de la lista es:
        ///     CategoryId: (Identificador de la categoria del caso o solicitud)
        ///    Field: String (conteniendo el nombre de la columna del campo adicional)
        ///    IsReadOnly: Boolean (indica si el campo adicional es de sólo lectura)
        ///    IsDisabled: Boolean (indica si el campo adicional se encuentra deshabilitado)
        ///    IsNullable: Boolean (indica si el campo adicional puede ser vacío)
        ///    IsVisible: Boolean (indica si se debe o no mostrar el campo adicional)
        ///    Label: String (contiene el nombre para mostrar del campo adicional)
        ///    DataType: String (Renlaza.Common.SSODatatype) (identificado donde nvarchar es texto, nint entero, ndate fecha y ndouble doble)
        ///    Options: List<String> lista con las opciones de un listbox
        /// </returns>
        public List<AdditionalFieldInfo> GetAdditionalsFields(GetAdditionalsFieldsCommand.Request request)
        {
            // Los atributos obligatorios para que el sistema comience a buscar los campos adicionales son el Tipo de ítem y el Id

            List<AdditionalFieldInfo> listResult = new List<AdditionalFieldInfo>();

            try
            {
                GetAdditionalsFieldsCommand.Response listAditionals = null;

                // A null request is turned into the RequestNeedsSomeArgument error in the else
                // branch instead of a NullReferenceException.
                if (request != null)
                {
                    // StateId may only be negative when an item Id is given; without an Id the
                    // state is what selects the fields, so it has to be zero or above.
                    if (!request.Id.HasValue && request.StateId < 0)
                    {
                        throw new ArgumentException("InvalidStateId");
                    }

                    // The console type is forced to Client whatever the caller sent, so callers
                    // cannot request fields for another console.
                    request._ConsoleType = RenlazaConsoleType.Client;

                    Validator.NotEmpty(request.ItemType, "itemType");
                    request._ItemType = Validator.ParseEnum<RenlazaType>(request.ItemType, "itemType");

                    // Only Case, Incident and Request reach the command; any other parsed type is
                    // rejected.
                    switch (request._ItemType)
                    {
                        case RenlazaType.Case:
                        case RenlazaType.Incident:
                        case RenlazaType.Request:
                            listAditionals = Send(request);
                            break;
                        default:
                            throw new ArgumentException("InvalidItemType");
                    }


                    // A null response from Send would throw here and be passed to HandleException;
                    // an empty response leaves the list empty.
                    if (listAditionals.Count > 0)
                    {
                        listResult = ConvertUSDK.ParseAditionals(listAditionals.Data);
                    }
                }
                else
                {
                    throw new ArgumentException("RequestNeedsSomeArgument");
                }
            }
            catch (Exception ex)
            {
                HandleException(ex, "FailureGetAdditionalFields", "USDKItemREST", "GetAdditionalFields");
            }
            return listResult;
        }

        /// <summary>
        /// Obtiene la lista de categorías como USDK lo requiere.
        /// </summary>
        /// <param name="itemType">Tipo de ítem caso: Case, solicitud: Request</param>
        /// <param name="serviceId">Obligatorio: Identificador del Servicio</param>
        /// <param name="dataType">Tipo de árbol a consultar: Leaf, Direct, All</param>
        /// <param name="parentId">Obligatorio: Identificador del parámetro</param>
        /// <returns>
        /// Lista de categoria donde cada elemento de la lista es:
        ///    Id: Identificador de la categoria del caso o solicitud
        ///    Description: Descripción de la Categoría
        ///    Name: Nombre de la Categoría
        ///    Path: Nivel en el que se encuentran las categorías
        ///    ParentId: Identifiador de la categoría padre
        ///    Source: Origen de la Categoría
        ///    Type: Tipo de ítem
        /// </returns>
        public GetCategoryByServiceCommand.Response GetCategoriesByService(string itemType, string serviceId, string dataType, string parentId)
        {
            GetCategoryByServiceCommand.Response listResult = null;

            try
            {
                Validator.NotEmpty(itemType, "itemType");
                Validator.NotEmpty(serviceId, "serviceId");

                var request = new GetCategoryByServiceCommand.Request();

                request.ItemType = Validator.ParseEnum<RenlazaType>(itemType, "itemType");
                request.ServiceId = Validator.Parse<int>(serviceId, "serviceId");

                switch (request.ItemType)
                {
                    case RenlazaType.Case:
                    case RenlazaType.Incident:
                    case RenlazaType.Request:
                        // With no dataType the whole tree (All) is requested, and parentId is
                        // ignored.
                        if (string.IsNullOrEmpty(dataType))
                        {
                            request.DataType = Renlaza.Application.Services.Utils.Generic.DataTreeType.All;
                        }
                        else
                        {
                            request.DataType = Validator.ParseEnum<Renlaza.Application.Services.Utils.Generic.DataTreeType>(dataType, "dataTreeType");

                            // Only a Direct query needs a parent; for Leaf and All any parentId
                            // passed in is not read.
                            if (request.DataType.Equals(Renlaza.Application.Services.Utils.Generic.DataTreeType.Direct))
                            {
                                Validator.NotEmpty(parentId, "parentId");
                                request.ParentId = Validator.Parse<int>(parentId, "parentId");
                            }
                        }

                        listResult = Send(request);
                        break;
                    default:
                        throw new ArgumentException("InvalidItemType");
                }
            }
            catch (Exception ex)
            {
                HandleException(ex, "FailureGetCategoriesByService", "USDKItemREST", "GetCategoriesByService");
            }

            // Null is returned when validation fails or HandleException does not rethrow.
            return listResult;
        }

        /// <summary>
        /// Metodo para consultar si el proyecto pertenece a una change, o si pertenece a una pero hace parte de un proyecto
        /// </summary>
        /// <param name="projectId">Id del proyecto</param>
        /// <param name="request">Request para la consulta</param>
        /// <returns>Retorna los datos del proyecto asociado a una change</returns>
        public GetChangeFSCByUserCommand.Response GetChangeFsc(string projectId, GetChangeFSCByUserCommand.Request request)
        {
            var result = new GetChangeFSCByUserCommand.Response();

            try
            {
                if (request == null)
                {
                    throw new ArgumentException("RequestNeedsSomeArgument");
                }

                // If the request already carries an Id but projectId is empty, Parse runs on the
                // empty string and fails, so a body Id alone is not accepted; a non-empty
                // projectId always replaces the body Id.
                if (request.Id.HasValue || !string.IsNullOrEmpty(projectId))
                {
                    request.Id = Validator.Parse<int>(projectId, "projectId");
                }

                // HasDate is set only when both dates are present; one date on its own leaves
                // HasDate as the caller sent it.
                if (request.InitialDate.HasValue)
                {
                    if (request.FinalDate.HasValue)
                    {
                        request.HasDate = true;
                    }
                }

                result = Send(request);
             }
            catch (Exception ex)
            {
                HandleException(ex, "FailureGetChangeFSC", "USDKItemREST", "GetChangeFSC");
            }
            return result;
        }

        /// <summary>
        /// Método para obtener el conteo de similares 
        /// </summary>
        /// <param name="itemType">Identifica el tipo de ítem a identificar</param>
        /// <param name="categoryId">Identificador de la categoría a consultar</param>
        /// <param name="ciId">Identificador del CI</param>
        /// <param name="projectId">Identificador del proyecto</param>
        /// <param name="serviceId">Identificador del servicio</param>
        /// <param name="filter">Identifica el filtro a aplicar</param>
        /// <returns>
        /// Cantidad de casos o solicitudes similares del cliente
        /// </returns>
        public GetCountSimilarItemsCommand.Response GetCountSimilar(string itemType, string categoryId, string ciId, string projectId, string serviceId, string filter)
        {
            //Se crea el resultado 
            GetCountSimilarItemsCommand.Response total = new GetCountSimilarItemsCommand.Response();
            //Se crea el comando 
            GetSimilarItemsCommand.Response result = null;

            try
            {
                GetSimilarItemsCommand.Request searchRequest = new GetSimilarItemsCommand.Request { ColumnOrder = "Id", OrderType = "Desc" };

                if (string.IsNullOrEmpty(itemType))
                {
                    throw new ArgumentException("ItemTypeIsRequired");
                }

                searchRequest.ItemType = Validator.ParseEnum<RenlazaType>(itemType, "itemType");

                switch (searchRequest.ItemType)
                {
                    case RenlazaType.Case:
                    case RenlazaType.Incident:
                    case RenlazaType.Request:
                        break;
                    default:
                        throw new ArgumentException("InvalidItemType");
                }

                // The current identity is read before Send, so a request without an authenticated
                // principal fails before the search runs.
                int userId = RenlazaPrincipal.Current.RenlazaIdentity.Id;

                searchRequest.Filter = filter;

                // Each optional filter is applied only when its string is non-empty; empty values
                // leave the field unset instead of sending zero.
                if (!string.IsNullOrEmpty(categoryId))
                {
                    searchRequest.CategoryId = Validator.Parse<int>(categoryId, "categoryId");
                }

                if (!string.IsNullOrEmpty(ciId))
                {
                    searchRequest.CiId = Validator.Parse<int>(ciId, "ciId");
                }

                if (!string.IsNullOrEmpty(projectId))
                {

                    searchRequest.ProjectId = Validator.Parse<int>(projectId, "projectId");
                }

                if (!string.IsNullOrEmpty(serviceId))
                {
                    searchRequest.ServiceId = Validator.Parse<int>(serviceId, "serviceId");
                }


                result = Send(searchRequest);

                // The search returns items of any customer; only those whose CustomerId equals the
                // caller's user id are counted. Items with a null CustomerId are dropped. For
                // example, 5 results where 2 belong to the caller give Count = 2.
                result.Data = result.Data.FindAll(x => x.CustomerId.HasValue && x.CustomerId.Equals(userId));

                // The count is taken after filtering, so it matches what GetSimilarItems returns
                // for the same arguments.
                total.Count = result.Data.Count;
            }
            catch (Exception ex)
            {
                HandleException(ex, "FailureGetCountSimilar", "USDKItemREST", "GetCountSimilar");
            }

            //Se retorna el resultado 
            return total;

        }

        /// <summary>
        /// Obtiene la lista de archivos adjuntos de un caso o solicitud
        /// </summary>
        /// <param name="id">Id del caso o solicitud</param>
        /// <param name="itemType">Tipo de ítem </param>
        /// <returns>
        /// Lista de archivos adjuntos donde cada elemento de la lista es:
        ///     Id: Identificador del archivo
        ///     Created: Fecha de creación
        ///     Description: Descripción del archivo
        ///     Name: Nombre del archivo
        ///     Url: Url del archivo
        ///     Size: Tamaño del archivo
        /// </returns>
        /// <param name="uploadType">UploadType identifica el origen de los archivos</param>
        public List<FileElement> GetFiles(string id, string itemType, string uploadType)
        {
            List<FileElement> lista = new List<FileElement>();
            GetFilesCommand.Response result = null;

            try
            {
                Validator.NotEmpty(id, "id");
                Validator.NotEmpty(itemType, "itemType");
                Validator.NotEmpty(uploadType, "uploadType");

                GetFilesCommand.Request searchRequest = new GetFilesCommand.Request()
                {
                    Concept = Renlaza.Application.Services.Utils.Generic.RelatedType.None,
                    Id = Validator.Parse<int>(id, "id"),
                    ItemType = Validator.ParseEnum<RenlazaType>(itemType, "itemType"),
                    UploadType = Validator.ParseEnum<Renlaza.Application.Services.Utils.Generic.UploadType>(uploadType, "uploadType"),
                    Console = RenlazaConsoleType.Client,
                };

                result = Send(searchRequest);

                // Entries are copied into FileElement only when Count is positive; a zero count
                // yields an empty list even if Data is non-empty.
                if (result.Count > 0)
                {
                    foreach (Renlaza.Application.Services.Entities.FileInfo file in result.Data)
                    {
                        Renlaza.Application.Services.Entities.USDK.FileElement element = new Renlaza.Application.Services.Entities.USDK.FileElement()
                        {
                            Id = file.Id,
                            Created = Date.LongToDateTime(file.Date),
                            Description = file.Description,
                            Name = file.Name,
                            Url = file.Url,
                            Size = file.Size,
                        };

                        lista.Add(element);
                    }

                }
            }
            catch (Exception ex)
            {
                HandleException(ex, "FailureGetFiles", "USDKItemREST", "GetFiles");
            }

            return lista;
        }

        /// <summary>
        /// Metodo para consultar las notas de historia de una solicitud o caso
        /// </summary>
        /// <param name="id">Id de la solicitud o caso</param>
        /// <param name="language">Código idioma</param>
        /// <returns>
        /// Lista de historia donde cada elemento de la lista es:
        ///   ActionId: Tipo de nota agregada
        ///   ActionName: Tipo de nota agregada
        ///   AuthorId: Id del usuario propietario de la nota
        ///   AuthorName: Nombre del usuario propietario de la nota
        ///   Created: Fecha de creación de la nota
        ///   Description: Descripción de la nota
        ///   DescriptionNoHtml: Descripción de la nota sin html
        ///   Detail: Detalle de la nota
        ///   ItemId: Id del ticket
        ///   ReviewCode: Codigo de la revisión
        ///   Visible: Es visible para el cliente
        /// el detalle de los cambios hechos en la solicitud o caso (NoteType - History)
        /// </returns>
        public List<NoteInfo> GetHistory(string id, string language)
        {
            List<NoteInfo> itemList = new List<NoteInfo>();
            Application.Services.Note.GetCommand.Response result = null;

            try
            {
                Validator.NotEmpty(id, "id");

                Application.Services.Note.GetCommand.Request request = new Application.Services.Note.GetCommand.Request()
                {
                    ItemId = Validator.Parse<int>(id, "id"),
                    _ItemType = Renlaza.ASMS.Entities.RenlazaType.Request,
                    _ConsoleType = Renlaza.ASMS.Entities.RenlazaConsoleType.Client
                };

                // A missing language falls back to "ESP"; a non-empty value is passed through
                // without checking it against the Language enum.
                if (string.IsNullOrEmpty(language))
                {
                    request.Language = "ESP";
                }
                else
                {
                    request.Language = language;
                }

                result = Send(request);

                if (result.Count > 0)
                {
                    foreach (NoteInfo item in result.Data)
                    {
                        // Only History notes are kept; every other note type is skipped, so an
                        // item with only regular notes returns an empty list.
                        if (item.ActionId == Renlaza.ASMS.Entities.NoteType.History)
                        {
                            NoteInfo noteResult = new NoteInfo
                            {
                                ActionId = item.ActionId,
                                ActionName = item.ActionName,
                                AuthorId = item.AuthorId,
                                AuthorName = item.AuthorName,
                                Created = item.Created,
                                Description = item.Description,
                                DescriptionNoHtml = item.DescriptionNoHtml,
                                Detail = item.Detail,
                                ItemId = item.ItemId,
                                ReviewCode = item.ReviewCode,
                                Visible = item.Visible
                            };

                            itemList.Add(noteResult);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                HandleException(ex, "FailureGetHistory", "USDKItemREST", "GetHistory");
            }

            return itemList;
        }

        /// <summary>
        /// Obtiene los datos de la interfase de un caso o solicitud
        /// </summary>
        /// <param name="modelId">Id modelo del caso o solicitud</param>
        /// <param name="projectId">Id del proyecto del caso o solicitud (Sólo UsdkTechnical)</param>
        /// <param name="stateId">Id el estado en el que se encuentra el ticket (Sólo UsdkCustomer)</param>
        /// <param name="itemType">Tipo de ítem (Caso o Request) (Sólo UsdkCustomer)</param>
        /// <param name="isView">Posiciones de los campos (Sólo UsdkCustomer)</param>
        /// <param name="language">Tipo de idioma en que se visualizan los campos</param>
        /// <returns>
        /// Estructura de la interfase con:
        ///    Columns: Listado de columnas
        ///    LayoutTypeId: Tipo de layout (simple, avanzado)
        ///    ModelId: Id del modelo del caso
        ///    Name: Nombre del modelo
        ///    Rows: Listado de filas que vienen con los siguientes datos:
        ///         Columns: Listado de columnas, con el listado de controles que contiene cada una, esta también con la definición de:
        ///             ColumnSpan: Span de la columna
        ///            Controls: Listado de controles
        ///         RowSpan: Span de la fila
        ///        VisibilityType: Define si se ve siempre o no
        ///     FileId: Id del diseñador de interfase asociado al caso (Sólo UsdkTechnical)
        /// </returns>
        public GetInterfacesCommand.Response GetInterface(string modelId, string projectId, string stateId, string itemType, string isView, string language)
        {
            GetInterfacesCommand.Response result = null;

            try
            {
                // itemType, stateId and isView are required and checked in this order, so the
                // first missing one decides the error message.
                if (string.IsNullOrEmpty(itemType))
                {
                    throw new ArgumentException("ItemTypeIsRequired");
                }

                if (string.IsNullOrEmpty(stateId))
                {
                    throw new ArgumentException("StateIdIsRequired");
                }

                if (string.IsNullOrEmpty(isView))
                {
                    throw new ArgumentException("IsViewIsRequired");
                }

                // Language defaults to "ESP" before parsing, so an empty value always parses.
                if (string.IsNullOrEmpty(language))
                {
                    language = "ESP";
                }

                GetInterfacesCommand.Request request = new GetInterfacesCommand.Request
                {
                    _ConsoleType = RenlazaConsoleType.Client,
                    Language = Validator.ParseEnum<Renlaza.Application.Services.Utils.Generic.Language>(language, "language"),
                    ItemType = Validator.ParseEnum<RenlazaType>(itemType, "itemType"),
                    StateId = Validator.Parse<int>(stateId, "StateId"),
                    IsView = Validator.Parse<bool>(isView, "isView")
                };

                // EnumDefined is checked after ParseEnum because parsing a numeric string can
                // produce a value that is not a declared member.
                Validator.EnumDefined<Renlaza.Application.Services.Utils.Generic.Language>(request.Language, "language");
                Validator.EnumDefined<RenlazaType>(request.ItemType, "itemType");

                // modelId takes precedence: when it is given, projectId is ignored; projectId is
                // required only when modelId is empty.
                if (string.IsNullOrEmpty(modelId))
                {
                    if (string.IsNullOrEmpty(projectId))
                    {
                        throw new ArgumentException("ModelIdOrProjectIdIsRequired");
                    }

                    request.ProjectId = Validator.Parse<int>(projectId, "projectId");
                }
                else
                {
                    request.ModelId = Validator.Parse<int>(modelId, "modelId");
                }

                result = Send(request);
            }
            catch (Exception ex)
            {
                HandleException(ex, "FailureGetInterface", "USDKItemREST", "GetInterface");
            }

            return result;
        }

        /// <summary>
        /// Función que devuelve los ítems asociados a un cliente
        /// </summary>
        /// <param name="request">Datos requeridos para la consulta de ítems del cliente</param>
        /// <returns>Datos de los ítems asociados a un cliente</returns>
        public GetItemsByClientCommand.Response GetItems(GetItemsByClientCommand.Request request)
        {
            GetItemsByClientCommand.Response response = null;

            try
            {
                // A missing Order defaults to "DESC". The uppercased copy is used only for the
                // check, so the request keeps the caller's casing, for example "asc".
                if (string.IsNullOrEmpty(request.Order))
                {
                    request.Order = "DESC";
                }

                string order = request.Order.ToUpper();

                if (!order.Equals("DESC") && !order.Equals("ASC"))
                {
                    throw new ArgumentException("InvalidOrderType");
                }

                // With no repository given, the Project repository is used.
                if (string.IsNullOrEmpty(request.Repository))
                {
                    request._Repository = RepositoryType.Project;
                }
                else
                {
                    request._Repository = Validator.ParseEnum<RepositoryType>(request.Repository, "repository");
                }

                // Null lists and empty lists get separate errors; both nulls are checked before
                // the counts, so a request with null Projects reports InvalidProjectsList even
                // when Types is empty.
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
                    throw new ArgumentException("ProjectsListNeedsSomeArgument");
                }

                if (request.Types.Count.Equals(0))
                {
                    throw new ArgumentException("TypesListNeedsSomeArgument");
                }

                response = Send(request);
            }
            catch (Exception ex)
            {
                HandleException(ex, "FailureGetItems", "USDKItemREST", "GetItems");
            }

            return response;
        }

        /// <summary>
        /// Obtiene la lista de modelos como USDK lo requiere.
        /// </summary>
        /// <param name="itemType">Tipo de ítem (Caso o Request)</param>
        /// <param name="categoryId">Obligatorio: Identificador de la Categoría</param>
        /// <returns>
        /// Lista de modelo donde cada elemento de la lista es:
        ///    Id: Identificador del modelo
        ///    Description: Descripción del modelo
        ///    Name: Nombre del modelo
        /// </returns>
        public GetModelByCategoryCommand.Response GetModels(string itemType, string categoryId)
        {
            GetModelByCategoryCommand.Response listResult = null;

            try
            {
                Validator.NotEmpty(itemType, "itemType");
                Validator.NotEmpty(categoryId, "categoryId");

                GetModelByCategoryCommand.Request request = new GetModelByCategoryCommand.Request();

                request.ItemType = Validator.ParseEnum<RenlazaType>(itemType, "itemType");
                request.CategoryId = Validator.Parse<int>(categoryId, "categoryId");

                // Only Case, Incident and Request are accepted; the type check runs after both
                // parse calls, so a bad categoryId is reported first.
                switch (request.ItemType)
                {
                    case RenlazaType.Case:
                    case RenlazaType.Incident:
                    case RenlazaType.Request:
                        break;
                    default:
                        throw new ArgumentException("InvalidItemType");
                }

                listResult = Send(request);
            }
            catch (Exception ex)
            {
                HandleException(ex, "FailureGetModelByCategory", "USDKItemREST", "GetModelByCategory");
            }

            return listResult;
        }

        /// <summary>
        /// Obtiene los atributos del objeto solicitado en formato json.
        /// </summary>
        /// <param name="id">Obligatorio: Id del Item</param>
        /// <param name="languaje">Lenguaje en el que se retornan los textos (EN, ES)</param>
        /// <param name="isV8">Verdadero si y sólo si el caso es de V8</param>
        /// <returns>
        /// Estructura con los atributos del caso o solicitud donde cada elemento de la lista es:
        ///   ActivationDate: Fecha de activación del item
        ///   CategoryId: Id de la categoría asociada al caso o solicitud
        ///   CategoryName: Nombre de la categoría asociada al caso o solicitud
        ///   CloseDate: Fecha de cierre del item
        ///   Code: Código del item
        ///   CommitmentDate: Fecha de compromiso del caso o la solicitud
        ///   CountDaysSatRt: Días de pausa para el SAT RT
        ///   DeadLine: Fecha de vencimiento del item
        ///   Description: Descripción de la solicitud o caso con formato html
        ///   FirstResponseDate: Fecha de primera respuesta a la solicitud o caso
        ///   HourDay: Cantidad de horas al día del item
        ///   Id: Id del item del caso o solicitud
        ///   IdService: Id del servicio
        ///   IsClosed: Indica si el item se encuentra cerrado
        ///   IsSLATimeExecution: Indica sí el SLA se encuentra en tiempo
        ///   ItemType: Identifica el tipo del item asociaso a la ventana de servicios
        ///   ItemTypeName: Nombre del tipo de ítem (Caso o solicitud)
        ///   LastUpdate: Fecha de última actualización
        ///   ModelId: Id del modelo del caso o ssolicitud
        ///   ModelName: Nombre del modelo
        ///   Number: Número del ítem
        ///   OperationalLevelDate: Fecha del nivel operacional
        ///   PriorityCode: Código de la prioridad del item
        ///   PriorityId: Id de la prioridad del item
        ///   PriorityName: Nombre de la prioridad del item
        ///   ProjectId: Id del proyecto del item
        ///   Requester: Nombre del cliente del que se desplegó la consola
        ///   ResolutionLevelDate: Fecha del nivel de resolución del ítem
        ///   Service: Servicio asociado al Ítem
        ///   ServiceLevelAgreement: Nombre del contrato SLA asociado al caso o solicitud
        ///   SlaId: Id del SLA asociado al caso o solidtud
        ///   SlaDateState: Estado de la fecha del SLA
        ///   StartDate: Fecha de inicio
        ///   StartDateSAT: Fecha de inicio del SAT
        ///   StateId: Id del estado en que se encuentra el caso o solicitud
        ///   StateName: Nombre del estado en que se encuentra el caso o solicitud
        ///   Subject: Asunto de la solicitud o caso
        ///   TotalSatRtDays: Días totales de pausa para el SAT RT
        ///   Type: Identifica el tipo del item asociaso a la ventana de servicios
        ///   TypeId: Id del tipo del caso o solicitud </returns>
        public ItemObject GetObject(string id, string languaje, string isV8)
        {
            ItemObject item = null;

            try
            {
                Validator.NotEmpty(id, "id");

                var request = new GetObjectCommand.Request()
                {
                    Id = Validator.Parse<int>(id, "id")
                };

                // Language and isV8 are optional; when they are empty the request keeps its
                // defaults.
                if (!string.IsNullOrEmpty(languaje))
                {
                    request.Language = Validator.ParseEnum<Renlaza.Application.Services.Utils.Generic.Language>(languaje, "language");
                    Validator.EnumDefined<Renlaza.Application.Services.Utils.Generic.Language>(request.Language, "language");
                }

                if (!string.IsNullOrEmpty(isV8))
                {
                    request.IsV8 = Validator.Parse<bool>(isV8, "isV8");
                }

                item = Send<ItemObject>(request);
            }
            catch (Exception ex)
            {
                HandleException(ex, "FailureGetObject", "USDKItemREST", "GetObject");
            }

            return item;
        }

        /// <summary>
        /// Metodo para consultar estructura de la encuesta 
        /// </summary>
        /// <returns>String que contiene la estructura de la encuesta en json</returns>
        public string GetQsSurvey()
        {
            // Pre-creating the response means a handled failure returns its default QsSurvey
            // instead of throwing on null.
            GetQsSurveyCommand.Response qsSurvey = new GetQsSurveyCommand.Response();

            try
            {
                qsSurvey = Send(new GetQsSurveyCommand.Request());
            }
            catch (Exception ex)
            {
                HandleException(ex, "FailureGetQsSurvey", "USDKItemREST", "GetQsSurvey");
            }

            return qsSurvey.QsSurvey;
        }

        /// <summary>
        /// Obtiene la lista de similares como USDK lo requiere.
        /// </summary>
        /// <param name="itemType">Identifica el tipo de ítem a identificar</param>
        /// <param name="categoryId">Identificador de la categoría a consultar</param>
        /// <param name="ciId">Identificador del CI</param>
        /// <param name="projectId">Identificador del proyecto</param>
        /// <param name="serviceId">Identificador del servicio</param>
        /// <param name="filter">Identifica el filtro a aplicar</param>
        /// <returns>
        /// Lista de los casos o solicitudes similares donde cada elemento de la lista es:
        ///  Id: Identificador ticket similar
        ///  Number: Número del ticket similar
        /// </returns>
        public GetSimilarItemsCommand.Response GetSimilarItems(string itemType, string categoryId, string ciId, string projectId, string serviceId, string filter)
        {
            GetSimilarItemsCommand.Response listResult = new GetSimilarItemsCommand.Response();

            try
            {
                GetSimilarItemsCommand.Request searchRequest = new GetSimilarItemsCommand.Request { ColumnOrder = "Id", OrderType = "Desc" };

                if (string.IsNullOrEmpty(itemType))
                {
                    throw new ArgumentException("ItemTypeIsRequired");
                }

                searchRequest.ItemType = Validator.ParseEnum<RenlazaType>(itemType, "itemType");

                switch (searchRequest.ItemType)
                {
                    case RenlazaType.Case:
                    case RenlazaType.Incident:
                    case RenlazaType.Request:
                        break;
                    default:
                        throw new ArgumentException("InvalidItemType");
                }

                // As in GetCountSimilar, results are later narrowed to the current user, so the
                // identity must be available before Send.
                int userId = RenlazaPrincipal.Current.RenlazaIdentity.Id;

                searchRequest.Filter = filter;

                if (!string.IsNullOrEmpty(categoryId))
                {
                    searchRequest.CategoryId = Validator.Parse<int>(categoryId, "categoryId");
                }

                if (!string.IsNullOrEmpty(ciId))
                {
                    searchRequest.CiId = Validator.Parse<int>(ciId, "ciId");
                }

                if (!string.IsNullOrEmpty(projectId))
                {

                    searchRequest.ProjectId = Validator.Parse<int>(projectId, "projectId");
                }

                if (!string.IsNullOrEmpty(serviceId))
                {
                    searchRequest.ServiceId = Validator.Parse<int>(serviceId, "serviceId");
                }

                listResult = Send(searchRequest);

                // Count is recomputed after filtering, so it no longer reflects the server total.
                // For example, 5 found with 2 owned by the caller gives Count = 2.
                listResult.Data = listResult.Data.FindAll(x => x.CustomerId.HasValue && x.CustomerId.Equals(userId));

                listResult.Count = listResult.Data.Count;
            }
            catch (Exception ex)
            {
                HandleException(ex, "FailureGetSimilarItems", "USDKItemREST", "GetSimilarItems");
            }

            return listResult;
        }

        /// <summary>
        /// Metodo para consultar si el ciclo de la solicitud esta activo
        /// </summary>
        /// <param name="id">Id de la solicitud o caso</param>
        /// <param name="itemType">Tipo de ticket</param>
        /// <returns>Retorna true o false si es activo el ciclo</returns>
        public bool HasPendingSurvey(string id, string itemType)
        {
            // Result starts as false so that any handled failure, including an id that does not
            // parse, reports no pending survey. itemType is never read.
            HasSurveysPendingCommand.Response response = new HasSurveysPendingCommand.Response { Result = false };

            try
            {
                // There is no NotEmpty check here, so an empty id is rejected only through Parse.
                HasSurveysPendingCommand.Request request = new HasSurveysPendingCommand.Request
                {
                    Id = Validator.Parse<int>(id, "id"),
                    ConsoleType = RenlazaConsoleType.Client
                };


                response = Send(request);
            }
            catch (Exception ex)
            {
                HandleException(ex, "FailureHasPendingSurvey", "USDKItemREST", "HasPendingSurvey");
            }

            return response.Result;
        }

        /// <summary>
        /// Metodo para consultar si el ticket o el proyecto asociado al ticket puede ser cerrado
        /// </summary>
        /// <param name="id">Id del ticket (caso o solicitud)</param>
        /// <returns>Retorna true o false si puede ser cerrado el estado del ticket</returns>
        public bool ItemCanClose(string id)
        {
            // A handled failure returns the default Result of a fresh response.
            Application.Services.Item.ItemCanClosedCommand.Response response = new Application.Services.Item.ItemCanClosedCommand.Response();

            try
            {
                Validator.NotEmpty(id, "id");

                Application.Services.Item.ItemCanClosedCommand.Request request = new Application.Services.Item.ItemCanClosedCommand.Request
                {
                    Id = Validator.Parse<int>(id, "id")
                };

                response = Send(request);
            }
            catch (Exception ex)
            {
                HandleException(ex, "FailureItemClosed", "USDKItemREST", "ItemCanClosed");
            }

            return response.Result;
        }

        /// <summary>
        /// Actualiza un caso o solicitud existente
        /// </summary>
        /// <param name="id">Id del caso o solicitud</param>
        /// <param name="item">Parámetros para actualizar el caso o la solicitud</param>
        /// <param name="itemType">Tipo de ítem (Caso o Request)</param>
        /// <returns>
        /// Lista de respuesta donde cada elemento de la lista es:
        ///    Field: ID (Cuando es satisfactorio)
        ///    Value: Identificador del caso o solicitud
        /// </returns>
        public List<ResponseData> UpdateItem(string id, string itemType, GenericItem item)
        {
            var response = new List<ResponseData>();
            var validate = new Validate();
            UpdateCommand.Response updateItemResponse = null;

            try
            {
                Validator.NotEmpty(itemType, "itemType");
                Validator.NotEmpty(id, "id");

                UpdateCommand.Request updateItemRequest = null;
                updateItemRequest = ConvertUSDK.ParseUpdateItem(item.DataElements);

                // The path id always replaces any id parsed from the data elements.
                updateItemRequest.Id = Validator.Parse<int>(id, "id");
                updateItemRequest.ListAdditionalField = ConvertUSDK.ParseGetAditionals(item.Additionals);
                updateItemRequest.ConsoleType = "Client";
                // itemType comes from the route and overrides the type parsed from the body;
                // EnumDefined then rejects numeric strings that are not enum members.
                updateItemRequest.Type = Validator.ParseEnum<RenlazaType>(itemType, "itemType");

                Validator.EnumDefined<RenlazaType>(updateItemRequest.Type, "itemType");

                // As in AddItem, the model is always re-derived from category and type, so a
                // category change moves the item to that category's model. A missing CategoryId
                // throws on .Value.
                GetModelByCategoryCommand.Response model = null;
                {
                    var modelRequest = new GetModelByCategoryCommand.Request
                    {
                        CategoryId = updateItemRequest.CategoryId.Value,
                        ItemType = updateItemRequest.Type
                    };

                    model = Send(modelRequest);
                }

                if (model == null || !model.Id.HasValue)
                {
                    throw new ArgumentException("CategoryAndItemTypeHasNotModel");
                }

                updateItemRequest.ModelId = model.Id;

                validate.UsdkInterface(updateItemRequest, updateItemRequest.StateId, updateItemRequest.ModelId, updateItemRequest.Type);
                // Unlike AddItem, the real item id is passed where AddItem passes the temporary
                // id.
                validate.UsdkAdditionalFields(updateItemRequest.ListAdditionalField,
                                              updateItemRequest.StateId,
                                              updateItemRequest.ModelId,
                                              updateItemRequest.Type,
                                              updateItemRequest.CategoryId,
                                              updateItemRequest.Id,
                                              Renlaza.Application.Services.Utils.Generic.RelatedType.None);

                updateItemResponse = Send(updateItemRequest);

                // The returned ID echoes the request id, not a server value; ITEMVERSION comes
                // from the response. A false Result leaves the list empty.
                if (updateItemResponse.Result)
                {
                    response.Add(new ResponseData { Field = "ID", Value = updateItemRequest.Id.ToString() });
                    response.Add(new ResponseData { Field = "ITEMVERSION", Value = updateItemResponse.ItemVersion.ToString() });
                }
            }
            catch (Exception ex)
            {
                HandleException(ex, "FailureUpdateItem", "USDKItemREST", "UpdateItem");
            }

            return response;
        }
    }
}

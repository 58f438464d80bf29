using System;
using System.Collections.Generic;
using Renlaza.Rest.API.Infraestructure;
using Renlaza.Application.Services.Entities;
using Renlaza.Application.Services.AdditionalFields;
using Renlaza.Application.Services.Interface;
using System.Reflection;
using Renlaza.ASMS.Entities;
using System.Text.RegularExpressions;
using Renlaza.Application.Services.Utils;
using System.IO;
using Utils = Renlaza.Application.Services.Utils;

namespace Renlaza.Rest.API.Services.Util
{
    /// <summary>
    /// Clase que se encarga de gestionar el tema de validaciones
    /// de los Servicios REST.
    /// </summary>
    public class Validate : AuthenticatedWebServiceBase
    {
        /// <summary>
        /// Valida los campos de interface teniendo en cuenta que es un item y tiene modelo.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="request"></param>
        public void InterfaceWithmodel<T>(T request, int? stateId, int? modelId, RenlazaConsoleType consoleType, RenlazaType registerType, Utils.Generic.RelatedType? type = null)
        {
            // modelId.Value and stateId.Value throw InvalidOperationException when null; unlike
            // the Usdk methods there is no named ArgumentException.
            var requestInterfaceFields = new GetInterfacesCommand.Request
            {
                _ConsoleType = consoleType,
                ItemType = registerType,
                ModelId = modelId.Value,
                StateId = stateId.Value
            };

            // Only RelatedType.Item uses the REST signature check, which tests property presence;
            // every other type, including null, also requires a non-null value.
            if (type != null && type.GetValueOrDefault() == Utils.Generic.RelatedType.Item)
                ValidateInterfaceItemRest(request, requestInterfaceFields);
            else
                ValidateInterface(request, requestInterfaceFields);
        }

        /// <summary>
        /// Valida los campos de interface teniendo en cuenta que es un proyecto.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="request"></param>
        public void InterfaceWithProject<T>(T request, int? stateId, int projectId, RenlazaConsoleType consoleType, RenlazaType registerType)
        {

            // Projects send ProjectId instead of ModelId; stateId must still have a value.
            var requestInterfaceFields = new GetInterfacesCommand.Request
            {
                _ConsoleType = consoleType,
                ItemType = registerType,
                ProjectId = projectId,
                StateId = stateId.Value
            };

            ValidateInterface(request, requestInterfaceFields);
        }

        /// <summary>
        /// Valida los campos adicionales teniendo en cuenta que es un item y tiene modelo.
        /// </summary>
        /// <param name="additionalFields"></param>
        /// <param name="stateId"></param>
        /// <param name="modelId"></param>
        /// <param name="consoleType"></param>
        /// <param name="registerType"></param>
        /// <param name="id"></param>
        /// <param name="relatedType"></param>
        /// <param name="categoryId"></param>
        public void AdditionalFieldsWithModel(List<FieldData> additionalFields, int? stateId, int? modelId, RenlazaConsoleType consoleType, RenlazaType registerType, int? id = null, Utils.Generic.RelatedType? relatedType = null, int? categoryId = null)
        {
            var requestAdditional = new GetAdditionalsFieldsCommand.Request
            {
                _ConsoleType = consoleType,
                _ItemType = registerType,
                ModelId = modelId,
                StateId = stateId.Value,
                CategoryId = categoryId,
            };

            // Id is set only when given so the request keeps its default otherwise.
            if (id.HasValue)
                requestAdditional.Id = id;

            // Item-related requests tolerate invalid values on file fields; all other types reject
            // any invalid field.
            if (relatedType != null && relatedType.GetValueOrDefault() == Utils.Generic.RelatedType.Item)
                ValidateAdditionalFieldsItem(additionalFields, requestAdditional, relatedType, id);
            else
                ValidateAdditionalFields(additionalFields, requestAdditional, relatedType, id);
        }

        /// <summary>
        /// Valida los campos adicionales teniendo en cuenta que es un proyecto
        /// </summary>
        /// <param name="additionalFields"></param>
        /// <param name="stateId"></param>
        /// <param name="projectId"></param>
        /// <param name="consoleType"></param>
        /// <param name="registerType"></param>
        /// <param name="id"></param>
        /// <param name="relatedType"></param>
        public void AdditionalFieldsWithProject(List<FieldData> additionalFields, int? stateId, int projectId, RenlazaConsoleType consoleType, RenlazaType registerType, int? id = null, Utils.Generic.RelatedType? relatedType = null)
        {
            var requestAdditional = new GetAdditionalsFieldsCommand.Request
            {
                _ConsoleType = consoleType,
                _ItemType = registerType,
                ProjectId = projectId,
                StateId = stateId.Value,
            };

            if (id.HasValue)
                requestAdditional.Id = id;

            if (relatedType != null && relatedType.GetValueOrDefault() == Utils.Generic.RelatedType.Item)
                ValidateAdditionalFieldsItem(additionalFields, requestAdditional, relatedType, id);
            else
                ValidateAdditionalFields(additionalFields, requestAdditional, relatedType, id);
        }

        /// <summary>
        /// Valida los campos de interface del USDK teniendo en cuenta que es un item y tiene modelo.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="request"></param>
        public void UsdkInterface<T>(T request, int? stateId, int? modelId, RenlazaType registerType)
        {
            // Explicit checks give named errors before .Value would throw a generic exception.
            if (!stateId.HasValue)
                throw new ArgumentException("StateIdIsRequired");

            if (!modelId.HasValue)
                throw new ArgumentException("ModelIdIsRequired");

            // The console type is always End_user here, whatever the caller.
            var requestInterfaceFields = new GetInterfacesCommand.Request
            {
                _ConsoleType = RenlazaConsoleType.End_user,
                ItemType = registerType,
                ModelId = modelId.Value,
                StateId = stateId.Value,
            };

            ValidateInterface(request, requestInterfaceFields);
        }

        /// <summary>
        /// Valida los campos adicionales del USDK teniendo en cuenta que es un item y tiene modelo.
        /// </summary>
        /// <param name="additionalFields"></param>
        /// <param name="stateId"></param>
        /// <param name="modelId"></param>
        /// <param name="registerType"></param>
        /// <param name="categoryId"></param>
        /// <param name="id"></param>
        /// <param name="relatedType"></param>
        public void UsdkAdditionalFields(List<FieldData> additionalFields, int? stateId, int? modelId, RenlazaType registerType, int? categoryId = null, int? id = null, Utils.Generic.RelatedType? relatedType = null)
        {
            if (!stateId.HasValue)
                throw new ArgumentException("StateIdIsRequired");

            if (!modelId.HasValue)
                throw new ArgumentException("ModelIdIsRequired");

            var requestAdditional = new GetAdditionalsFieldsCommand.Request
            {
                _ConsoleType = RenlazaConsoleType.End_user,
                _ItemType = registerType,
                ModelId = modelId,
                StateId = stateId.Value,
                CategoryId = categoryId,
            };

            if (id.HasValue)
                requestAdditional.Id = id;

            ValidateAdditionalFields(additionalFields, requestAdditional, relatedType, id);
        }

        /// <summary>
        /// Valida los campos adicionales que sean requeridos.
        /// </summary>
        /// <param name="additionalFields"></param>
        /// <param name="requestAdditional"></param>
        private void ValidateAdditionalFieldsItem(List<FieldData> additionalFields, GetAdditionalsFieldsCommand.Request requestAdditional, Utils.Generic.RelatedType? relatedType = null, int? itemId = null)
        {
            GetAdditionalsFieldsCommand.Response additionalFieldsResponse = null;
            additionalFieldsResponse = Send(requestAdditional);
            // Only mandatory fields are kept, and Count is reset to match the filtered list.
            additionalFieldsResponse.Data = additionalFieldsResponse.Data.FindAll(x => x.Mandatory.Equals(true));
            additionalFieldsResponse.Count = additionalFieldsResponse.Data.Count;
            if (additionalFieldsResponse.Count > 0)
            {
                // Se valida que los campos obligatorios esten presentes en la peticion
                foreach (var field in additionalFieldsResponse.Data)
                {
                    // Match is by FieldId; duplicates in the request are not rejected, the first
                    // match wins.
                    var fieldAdditional = additionalFields.Find(k => k.FieldId.Equals(field.FieldId));
                    // Si no esta presente el campo adicional, pero es del tipo archivo, validar que exista la carpeta
                    if (fieldAdditional == null && field.FieldType.Value.Equals(FieldType.File))
                    {
                        // A mandatory file field missing from the body is accepted if its upload
                        // folder exists, e.g. root\Item\42\AdditionalField\7\ for relatedType
                        // Item, item 42, field 7. relatedType must have a value or .Value throws.
                        if (Directory.Exists(Utils.File.PathToFileAdditionals + "\\" + relatedType.Value.ToString() + "\\" + itemId.ToString() + "\\AdditionalField\\" + field.FieldId.Value.ToString() + "\\"))
                            continue;
                        else
                            throw new ArgumentException("AdditionalFieldIsRequired " + field.Name);
                    }
                    if (fieldAdditional == null)
                        throw new ArgumentException("AdditionalFieldIsRequired " + field.Name);
                }
            }
            // A null additionalFields list throws on Find or Count; an empty list passes this
            // check when no field is mandatory.
            if (additionalFields.Count > 0)
            {
                // Se valida que los campos adicionales esten acorde al typo del campo
                foreach (var field in additionalFields)
                {
                    if (!AdditionalFieldValidator.ValidateFields(field))
                    {
                        // File fields are exempt from value validation, since their content lives
                        // in the folder checked above.
                        if (!field.FieldType.Equals(FieldType.File))
                        {
                            throw new ArgumentException("InvalidAdditionalFieldValue");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Valida los campos adicionales que sean requeridos.
        /// </summary>
        /// <param name="additionalFields"></param>
        /// <param name="requestAdditional"></param>
        private void ValidateAdditionalFields(List<FieldData> additionalFields, GetAdditionalsFieldsCommand.Request requestAdditional, Utils.Generic.RelatedType? relatedType = null, int? itemId = null)
        {
            GetAdditionalsFieldsCommand.Response additionalFieldsResponse = null;
            additionalFieldsResponse = Send(requestAdditional);
            additionalFieldsResponse.Data = additionalFieldsResponse.Data.FindAll(x => x.Mandatory.Equals(true));
            additionalFieldsResponse.Count = additionalFieldsResponse.Data.Count;
            if (additionalFieldsResponse.Count > 0)
            {
                // Se valida que los campos obligatorios esten presentes en la peticion
                foreach (var field in additionalFieldsResponse.Data)
                {
                    var fieldAdditional = additionalFields.Find(k => k.FieldId.Equals(field.FieldId));
                    // Si no esta presente el campo adicional, pero es del tipo archivo, validar que exista la carpeta
                    if (fieldAdditional == null && field.FieldType.Value.Equals(FieldType.File))
                    {
                        // Here relatedType is optional for callers; without it no folder can be
                        // located, so a missing mandatory file field is reported as required.
                        if (relatedType.HasValue && Directory.Exists(Utils.File.PathToFileAdditionals + "\\" + relatedType.Value.ToString() + "\\" + itemId.ToString() + "\\AdditionalField\\" + field.FieldId.Value.ToString() + "\\"))
                            continue;
                        else
                            throw new ArgumentException("AdditionalFieldIsRequired " + field.Name);
                    }
                    if (fieldAdditional == null)
                        throw new ArgumentException("AdditionalFieldIsRequired " + field.Name);
                }
            }
            if (additionalFields.Count > 0)
            {
                // Se valida que los campos adicionales esten acorde al typo del campo
                foreach (var field in additionalFields)
                {
                    // Unlike the item variant, file fields that fail validation are rejected too.
                    if (!AdditionalFieldValidator.ValidateFields(field))
                    {
                        throw new ArgumentException("InvalidAdditionalFieldValue");
                    }
                }
            }
        }

        /// <summary>
        /// Método que se encarga de validar si un email
        /// cumple con los requisitos para seer valido para su uso
        /// </summary>
        public static bool ValidateEmail(string email)
        {
            string expresion;
            expresion = @"\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*";
            if (Regex.IsMatch(email, expresion))
            {
                // Every match is removed; anything left over means extra text, so the address is
                // rejected. A null email throws in Regex.
                if (Regex.Replace(email, expresion, string.Empty).Length == 0)
                    return true;
                return false;
            }
            return false;
        }

        /// <summary>
        /// Valida los campos de interface
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="request"></param>
        private void ValidateInterface<T>(T request, GetInterfacesCommand.Request requestInterfaceFields)
        {
            GetInterfacesCommand.Response responseInterfaceFields = null;
            responseInterfaceFields = Send(requestInterfaceFields);
            responseInterfaceFields.Data = responseInterfaceFields.Data.FindAll(x => x.Mandatory.Equals(true));
            responseInterfaceFields.Count = responseInterfaceFields.Data.Count;
            // Valida los campos de interface el cual son los campos requeridos.
            if (responseInterfaceFields.Count > 0)
            {
                PropertyInfo[] propertiesRequest = null;
                // Properties come from the runtime type, so a derived request exposes its extra
                // members too.
                propertiesRequest = request.GetType().GetProperties();
                foreach (var field in responseInterfaceFields.Data)
                {
                    var foundMember = false;
                    foreach (PropertyInfo propertyRequest in propertiesRequest)
                    {
                        // Member names compare case-insensitively; a property present with a null
                        // value counts as missing.
                        if (propertyRequest.Name.ToUpper().Equals(field.Member.ToUpper()))
                        {
                            if (propertyRequest.GetValue(request, null) == null)
                                break;
                            foundMember = true;
                            break;
                        }
                    }

                    if (!foundMember)
                    {
                        // The message is the member name plus "IsRequired", e.g.
                        // "SubjectIsRequired".
                        throw new ArgumentException(field.Member + "IsRequired");
                    }
                }
            }
        }

        /// <summary>
        /// Válida que los campos requeridos están presentes con la firma usada en rest
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="request"></param>
        /// <param name="requestInterfaceFields"></param>
        private void ValidateInterfaceItemRest<T>(T request, GetInterfacesCommand.Request requestInterfaceFields)
        {
            GetInterfacesCommand.Response responseInterfaceFields = null;
            responseInterfaceFields = Send(requestInterfaceFields);
            responseInterfaceFields.Data = responseInterfaceFields.Data.FindAll(x => x.Mandatory.Equals(true));
            responseInterfaceFields.Count = responseInterfaceFields.Data.Count;
            // Valida los campos de interface el cual son los campos requeridos.
            if (responseInterfaceFields.Count > 0)
            {
                PropertyInfo[] propertiesRequest = null;
                propertiesRequest = request.GetType().GetProperties();
                foreach (var field in responseInterfaceFields.Data)
                {
                    // Only the first letter is upper-cased and the compare is then case-sensitive;
                    // an empty Member would throw on [0].
                    field.Member = char.ToUpperInvariant(field.Member[0]) + field.Member.Substring(1);
                    var foundMember = false;
                    foreach (PropertyInfo propertyRequest in propertiesRequest)
                    {
                        // Presence of the property is enough here; its value is not checked,
                        // unlike ValidateInterface.
                        if (propertyRequest.Name.Equals(field.Member))
                        {
                            foundMember = true;
                            break;
                        }
                    }

                    if (!foundMember)
                    {
                        throw new ArgumentException(field.Member + "IsRequired");
                    }
                }
            }
        }
    }
}

/*
 * Validates the string arguments that web callers send for additional-field lookups, builds typed
 * command requests from them, sends the requests through Send and returns the result. Each method
 * does all its parsing and checking inside one try block. Any validation or parse failure, or a
 * failure from Send, goes to HandleException under an error key specific to that operation, rather
 * than escaping directly.
 */
namespace Renlaza.Rest.API.Services.ClientServiceLayer
{
    using System;
    using System.Collections.Generic;
    using Renlaza.Application.Services.AdditionalFields;
    using static Renlaza.Application.Services.Utils.Generic;
    using Renlaza.ASMS.Entities;
    using Renlaza.Common.Exceptions;
    using Renlaza.Common.Util;
    using Renlaza.Rest.API.Infraestructure;
    using Renlaza.Rest.API.Services.ClientServiceLayer.Entities;
    using Renlaza.Rest.API.Services.ClientServiceLayer.Interfaces;
    using Renlaza.Rest.API.Services.ClientServiceLayer.Utils;

    /// <summary>
    /// Class additionals fields.
    /// </summary>
    public class AdditionalsFields : AuthenticatedWebServiceBase, IAdditionalsFields
    {
        /// <summary>
        /// Gets the lookup values.
        /// </summary>
        /// <param name="id">The field unique identifier.</param>
        /// <param name="fieldType">Type of the field.</param>
        /// <param name="dataType">Type of the data.</param>
        /// <param name="parentId">The parent unique identifier.</param>
        /// <param name="catalogId">The catalog unique identifier.</param>
        /// <returns>A list of LookUp</returns>
        public List<LookupValue> FailureGetLookupValues(string id, string fieldType, string dataType, string parentId, string catalogId)
        {
            // Starts as an empty list, so if HandleException returns instead of throwing, the
            // caller gets an empty list rather than null.
            var response = new List<LookupValue>();
            try
            {
                // id and fieldType are required for every field type; the other arguments are
                // checked only in the cases below that use them.
                Validator.NotEmpty(id, "id");
                Validator.NotEmpty(fieldType, "fieldType");

                GetLookupFieldsValuesCommand.Request operationRequest = new GetLookupFieldsValuesCommand.Request
                {
                    Id = Validator.Parse<int>(id, "id"),
                    FieldType = Validator.ParseEnum<FieldType>(fieldType, "fieldType")
                };

                operationRequest.FieldType = Validator.Parse<FieldType>(fieldType, "fieldType");
                Validator.EnumDefined(operationRequest.FieldType, "fieldType");

                switch (operationRequest.FieldType)
                {
                    // Only the two combo box types require catalogId; for any other field type
                    // catalogId is ignored, e.g. Combobox with catalogId "7" sets CatalogId to 7.
                    case FieldType.Combobox:
                    case FieldType.ComboBoxTree:
                        Validator.NotEmpty(catalogId, "catalogId");
                        operationRequest.CatalogId = Validator.Parse<int>(catalogId, "catalogId");
                        break;
                }

                // A missing or empty dataType defaults to Nested, so such a request never needs
                // parentId.
                if (string.IsNullOrEmpty(dataType))
                {
                    operationRequest.DataType = DataTreeType.Nested;
                }
                else
                {
                    operationRequest.DataType = Validator.ParseEnum<DataTreeType>(dataType, "DataTreeType");
                }

                // Only Hierarchical requests require and parse parentId; for Nested it is ignored
                // even when supplied.
                if (operationRequest.DataType.Equals(DataTreeType.Hierarchical))
                {
                    Validator.NotEmpty(parentId, "parentId");
                    operationRequest.ParentId = Validator.Parse<int>(parentId, "parentId");
                }

                // The command response from Send is mapped to LookupValue items by
                // ConvertUSDK.ConstructLookUp.
                response = ConvertUSDK.ConstructLookUp(Send(operationRequest));
            }
            catch (Exception ex)
            {
                // Validation and parse failures from above also land here, each reported under the
                // FailureGetLookupValues key.
                HandleException(ex, "FailureGetLookupValues", "USDKAdditionalFieldsREST", "GetLookupFieldsValues");
            }

            return response;
        }

        /// <summary>
        /// Gets the hierarchy.
        /// </summary>
        /// <param name="id">The field unique identifier.</param>
        /// <param name="type">Type of the field.</param>
        /// <param name="catalogId">The catalog unique identifier.</param>
        /// <returns>A entity of hierarchy</returns>
        public GetHierarchyCommand.Response GetHierarchy(string id, string type, string catalogId)
        {
            // Stays null unless Send completes, so a handled failure returns null to the caller.
            GetHierarchyCommand.Response response = null;

            try
            {
                GetHierarchyCommand.Request request = new GetHierarchyCommand.Request();
                // Here catalogId is parsed for every field type, not only for combo boxes.
                request.Id = Validator.Parse<int>(id, "id");
                request.CatalogId = Validator.Parse<int>(catalogId, "catalogId");
                request.FieldType = Validator.ParseEnum<FieldType>(type, "type");

                var fieldType = request.FieldType;
                // FileAttachment and ComboBoxTree are refused; the ArgumentException goes to the
                // catch below like any other failure.
                switch (fieldType)
                {
                    case FieldType.FileAttachment:
                    case FieldType.ComboBoxTree:
                        throw new ArgumentException("InvalidFieldType");
                }

                response = Send(request);
            }
            catch (Exception ex)
            {
                HandleException(ex, "FailureGetHierarchy", "USDKAdditionalFieldsREST", "GetHierarchy");
            }

            return response;
        }
    }
}

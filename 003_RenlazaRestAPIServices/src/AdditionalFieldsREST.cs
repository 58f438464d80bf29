/*
 * Exposes REST endpoints that fetch additional-field definitions, lookup values and hierarchies.
 * Each method turns route strings and an optional request body into a typed command request and
 * checks it through Renlaza.Common.Util.Validator. Only after every check passes does it call
 * Send. Any exception is passed to WebServiceBase.HandleException with a method-specific failure
 * key. No state is kept between calls, so each request is handled on its own.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.ServiceModel.Web;
using static Renlaza.Application.Services.AdditionalFields.GetAdditionalsFieldsCommand;
using static Renlaza.Application.Services.Utils.Generic;
using Renlaza.ASMS.Entities;
using Renlaza.Common.Extensions;
using Renlaza.Common.Util;
using Renlaza.Rest.API.Infraestructure;

namespace Renlaza.Rest.API.Services
{
    /// <summary>
    /// Combines the authenticated service base with the IAdditionalFieldsREST contract. Every
    /// public method returns null whenever HandleException returns instead of throwing.
    /// </summary>
    public class AdditionalFieldsREST : AuthenticatedWebServiceBase, IAdditionalFieldsREST
    {
        /// <summary>
        /// The item type arrives as a route string while the console type arrives as a string
        /// inside the body. Both are parsed into the typed _ItemType and _ConsoleType fields before
        /// the whole request is validated.
        /// </summary>
        public Response GetAdditionalFields(string itemType, Request request)
        {
            Response additionalFields = null;

            try
            {
                // A null body skips all parsing and raises ArgumentException with the key
                // RequestNeedsSomeArguments, which the catch below handles.
                if (request != null)
                {
                    //Validaciones
                    Renlaza.Common.Util.Validator.NotEmpty(itemType, "itemType");
                    // The typed fields are filled in before Validate(request) runs at the end, so
                    // the full-request validation sees the parsed enum values rather than their
                    // defaults.
                    request._ItemType = Renlaza.Common.Util.Validator.ParseEnum<RenlazaType>(itemType, "itemType");
                    Renlaza.Common.Util.Validator.EnumDefined<RenlazaType>(request._ItemType, "itemType");
                    Renlaza.Common.Util.Validator.NotEmpty(request.ConsoleType, "ConsoleType");
                    request._ConsoleType = Renlaza.Common.Util.Validator.ParseEnum<RenlazaConsoleType>(request.ConsoleType, "ConsoleType");
                    Renlaza.Common.Util.Validator.EnumDefined<RenlazaConsoleType>(request._ConsoleType, "ConsoleType");
                    Renlaza.Common.Util.Validator.Validate(request);
                    // Reached only when no validator threw; otherwise additionalFields stays null.
                    additionalFields = Send(request);
                }
                else
                {
                    throw new ArgumentException("RequestNeedsSomeArguments");
                }
            }
            catch (Exception exception)
            {

                // The failure key, class name and method name identify where the error came from.
                WebServiceBase.HandleException(exception, "FailureGetAdditionalFields", "AdditionalFieldsREST", "GetAdditionalFields");
            }

            return additionalFields;
        }

        #region Campos de busquedas

        /// <summary>
        /// Builds a lookup request from route strings. catalogId is needed only for catalog field
        /// types, and parentId only when the data type is Tree.
        /// </summary>
        public Renlaza.Application.Services.AdditionalFields.GetLookupFieldsValuesCommand.Response GetLookupFieldsValues(string id, string fieldType, string dataType, string parentId, string catalogId)
        {
            Renlaza.Application.Services.AdditionalFields.GetLookupFieldsValuesCommand.Response response = null;

            try
            {
                Renlaza.Common.Util.Validator.NotEmpty(id, "id");
                Renlaza.Common.Util.Validator.NotEmpty(fieldType, "fieldType");

                var request = new Renlaza.Application.Services.AdditionalFields.GetLookupFieldsValuesCommand.Request()
                {
                    Id = Renlaza.Common.Util.Validator.Parse<int>(id, "id"),
                    FieldType = Renlaza.Common.Util.Validator.ParseEnum<Renlaza.ASMS.Entities.FieldType>(fieldType, "fieldType")
                };

                // FieldType was already set by ParseEnum in the initializer and is set again here
                // with Parse. The value from this line is the one the EnumDefined check and the
                // switch below use.
                request.FieldType = Renlaza.Common.Util.Validator.Parse<Renlaza.ASMS.Entities.FieldType>(fieldType, "fieldType");
                Renlaza.Common.Util.Validator.EnumDefined<Renlaza.ASMS.Entities.FieldType>(request.FieldType, "fieldType");

                // For FieldCatalog and FieldCatalogCascade, catalogId must be non-empty and an
                // integer. For every other field type the catalogId argument is ignored and
                // CatalogId is left unset.
                switch (request.FieldType)
                {
                    case Renlaza.ASMS.Entities.FieldType.FieldCatalog:
                    case Renlaza.ASMS.Entities.FieldType.FieldCatalogCascade:
                        Renlaza.Common.Util.Validator.NotEmpty(catalogId, "catalogId");
                        request.CatalogId = Renlaza.Common.Util.Validator.Parse<int>(catalogId, "catalogId");
                        break;
                    default:
                        break;
                }
                
                // A null or empty dataType defaults to Flat. For example, dataType "" gives Flat,
                // the Tree branch is skipped and parentId is never read.
                if (String.IsNullOrEmpty(dataType))
                {
                    request.DataType = DataTreeType.Flat;
                }
                else
                {
                    request.DataType = Renlaza.Common.Util.Validator.ParseEnum<DataTreeType>(dataType, "DataTreeType");
                }

                // Only Tree data needs a parent. For example, dataType "Tree" with parentId "12"
                // gives ParentId 12, while an empty parentId throws.
                if (request.DataType.Equals(DataTreeType.Tree))
                {
                    Renlaza.Common.Util.Validator.NotEmpty(parentId, "parentId");
                    request.ParentId = Renlaza.Common.Util.Validator.Parse<int>(parentId, "parentId");
                }

                response = Send(request);

            }
            catch (Exception exception)
            {
                WebServiceBase.HandleException(exception, "FailureGetLookupValues", "AdditionalFieldsREST", "GetLookupFieldsValues");
            }
            return response;
        }

        /// <summary>
        /// All three arguments are parsed inside the initializer with no separate empty checks. Any
        /// value that fails to parse throws before Send and is handled by the catch.
        /// </summary>
        public Renlaza.Application.Services.AdditionalFields.GetHierarchyCommand.Response GetHierarchy(string id, string type, string catalogId)
        {
            Renlaza.Application.Services.AdditionalFields.GetHierarchyCommand.Response response = null;

            try
            {
                var request = new Renlaza.Application.Services.AdditionalFields.GetHierarchyCommand.Request()
                {
                    Id = Renlaza.Common.Util.Validator.Parse<int>(id, "id"),
                    CatalogId = Renlaza.Common.Util.Validator.Parse<int>(catalogId, "catalogId"),
                    FieldType = Renlaza.Common.Util.Validator.ParseEnum<FieldType>(type, "type")
                };
                
                response = Send(request);

            }
            catch (Exception exception)
            {
                WebServiceBase.HandleException(exception, "FailureGetHierarchy", "AdditionalFieldsREST", "GetHierarchy");
            }
            return response;
        }

        #endregion

    }
}

/*
 * Checks and prepares company requests, then passes each to its application command through Send.
 * Each endpoint rejects a null body and requires its text fields. It parses ConsoleType and
 * RegisterType or ItemType from text into enums and writes the parsed type into the request's
 * underscore property before sending. Register and item types are limited to the CompanyTypes
 * array, so a request for any other kind fails before any handler runs. Every exception,
 * validation failures included, goes to WebServiceBase.HandleException with a failure key plus the
 * class and method names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AddCommand = Renlaza.Application.Services.Company.AddCommand;
using GetDetailCommand = Renlaza.Application.Services.Company.GetDetailCommand;
using UpdateCommand = Renlaza.Application.Services.Company.UpdateCommand;
using GetAdditionalsFieldsCommand = Renlaza.Application.Services.AdditionalFields.GetAdditionalsFieldsCommand;
using Renlaza.Application.Services.Entities;
using Renlaza.ASMS.Entities;
using Renlaza.Common.Util;
using Renlaza.Rest.API.Infraestructure;

namespace Renlaza.Rest.API.Services
{
    /// <summary>
    /// Company endpoints: add, detail, update and the additional fields of a company or provider.
    /// Every call returns null from the catch path when HandleException does not throw.
    /// </summary>
    public class CompanyREST : AuthenticatedWebServiceBase, ICompanyREST
    {
        /// <summary>
        /// Register types served by this endpoint: companies and providers share the company data.
        /// </summary>
        private static readonly RenlazaType[] CompanyTypes = { RenlazaType.Company, RenlazaType.Provider };

        public AddCommand.Response AddCompany(AddCommand.Request request)
        {
            AddCommand.Response add = null;

            try
            {
                if (request == null)
                {
                    throw new ArgumentException("RequestNeedsSomeArguments");
                }

                // Name, ConsoleType and RegisterType are checked for emptiness before parsing, so
                // an empty value fails with its own field name rather than as a parse failure.
                Validator.NotEmpty(request.Name, "Name");
                Validator.NotEmpty(request.ConsoleType, "ConsoleType");
                Validator.NotEmpty(request.RegisterType, "RegisterType");
                // The parsed console type is only checked here, with ParseEnum and then
                // EnumDefined on the result; it is not stored on the request.
                RenlazaConsoleType consoleType = Validator.ParseEnum<RenlazaConsoleType>(request.ConsoleType, "ConsoleType");
                Validator.EnumDefined<RenlazaConsoleType>(consoleType, "ConsoleType");
                // The request carries both the text RegisterType and the parsed _RegisterType; the
                // parsed value is filled in here before the request is sent.
                request._RegisterType = Validator.ParseEnum<RenlazaType>(request.RegisterType, "RegisterType");

                // Company and Provider pass; any other parsed type, such as User, is rejected with
                // InvalidRegisterType.
                if (!CompanyTypes.Contains(request._RegisterType))
                {
                    throw new ArgumentException("InvalidRegisterType");
                }

                // Adding always needs a positive project; 0 or a negative id is rejected, unlike
                // update, which checks the project only when fields are sent.
                if (request.ProjectId <= 0)
                {
                    throw new ArgumentException("InvalidProjectId");
                }

                // The handler always walks the additional fields, so a missing list is sent as an
                // empty one.
                if (request.ListAdditionalField == null)
                {
                    request.ListAdditionalField = new List<FieldData>();
                }

                // Reached only when every check above has passed, so the command never sees a null
                // body or an unparsed register type.
                add = Send(request);
            }
            catch (Exception exception)
            {
                WebServiceBase.HandleException(exception, "FailureAddCompany", "CompanyREST", "AddCompany");
            }
            return add;
        }

        public GetAdditionalsFieldsCommand.Response GetAdditionalFields(GetAdditionalsFieldsCommand.Request request)
        {
            GetAdditionalsFieldsCommand.Response response = null;

            try
            {
                if (request == null)
                {
                    throw new ArgumentException("RequestNeedsSomeArguments");
                }

                // Without a company id the fields are listed for a state, so one is required.
                if (request.Id == null && request.StateId <= 0)
                {
                    // With Id null, StateId 0 throws; with Id set to 7, StateId 0 passes.
                    throw new ArgumentException("InvalidStateId");
                }

                Validator.NotEmpty(request.ItemType, "ItemType");
                // The parsed type goes into _ItemType, and the same CompanyTypes rule as add and
                // update applies to it.
                request._ItemType = Validator.ParseEnum<RenlazaType>(request.ItemType, "ItemType");

                if (!CompanyTypes.Contains(request._ItemType))
                {
                    throw new ArgumentException("InvalidItemType");
                }

                Validator.NotEmpty(request.ConsoleType, "ConsoleType");
                // ConsoleType is parsed into _ConsoleType here, and the stored value is the one
                // checked by EnumDefined.
                request._ConsoleType = Validator.ParseEnum<RenlazaConsoleType>(request.ConsoleType, "ConsoleType");
                Validator.EnumDefined<RenlazaConsoleType>(request._ConsoleType, "ConsoleType");

                // Only this endpoint also runs Validator.Validate on the whole request, after the
                // explicit checks; the others rely on the explicit checks alone.
                Validator.Validate(request);
                response = Send(request);
            }
            catch (Exception exception)
            {
                WebServiceBase.HandleException(exception, "FailureGetAdditionalFields", "CompanyREST", "GetAdditionalFields");
            }
            return response;
        }

        public GetDetailCommand.Response GetDetail(string id)
        {
            GetDetailCommand.Response detail = null;

            try
            {
                Validator.NotEmpty(id, "Id");
                var request = new GetDetailCommand.Request();
                // The id comes from the route as text; "12" becomes 12, and text that Parse
                // rejects goes to HandleException.
                request.Id = Validator.Parse<int>(id, "Id");

                detail = Send(request);
            }
            catch (Exception exception)
            {
                WebServiceBase.HandleException(exception, "FailureGetDetail", "CompanyREST", "GetDetail");
            }
            return detail;
        }

        public UpdateCommand.Response UpdateCompany(string id, UpdateCommand.Request request)
        {
            UpdateCommand.Response put = null;

            try
            {
                if (request == null)
                {
                    throw new ArgumentException("RequestNeedsSomeArguments");
                }

                // The route id overwrites whatever id the body carried.
                Validator.NotEmpty(id, "Id");
                request.Id = Validator.Parse<int>(id, "Id");
                Validator.NotEmpty(request.Name, "Name");
                Validator.NotEmpty(request.ConsoleType, "ConsoleType");
                Validator.NotEmpty(request.RegisterType, "RegisterType");
                RenlazaConsoleType consoleType = Validator.ParseEnum<RenlazaConsoleType>(request.ConsoleType, "ConsoleType");
                Validator.EnumDefined<RenlazaConsoleType>(consoleType, "ConsoleType");
                // Same register-type parsing and CompanyTypes check as AddCompany, so an update
                // cannot turn a company into another kind of record.
                request._RegisterType = Validator.ParseEnum<RenlazaType>(request.RegisterType, "RegisterType");

                if (!CompanyTypes.Contains(request._RegisterType))
                {
                    throw new ArgumentException("InvalidRegisterType");
                }

                // The project is only read when additional fields are updated.
                if (request.ListAdditionalField != null && request.ProjectId <= 0)
                {
                    // Only a null list is exempt: a list that is present but empty with ProjectId
                    // 0 is still rejected.
                    throw new ArgumentException("InvalidProjectId");
                }

                put = Send(request);
            }
            catch (Exception exception)
            {
                WebServiceBase.HandleException(exception, "FailureUpdateCompany", "CompanyREST", "UpdateCompany");
            }
            return put;
        }
    }
}

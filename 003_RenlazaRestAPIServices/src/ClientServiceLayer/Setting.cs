/*
 * Validates caller input, forwards product settings, authentication servers, setting lists and
 * license flags through Send, and reshapes each reply into a string or list for the REST layer.
 * Each method wraps its work in try/catch and passes any exception to
 * WebServiceBase.HandleException, along with an error key and the service and method names. The
 * result objects are created before the try block. If HandleException returns instead of throwing,
 * the method still reaches its return and hands back that default or partly filled value.
 */
namespace Renlaza.Rest.API.Services.ClientServiceLayer
{
    using System;
    using System.Collections.Generic;
    using Renlaza.Application.Services.Authentication;
    using Renlaza.Application.Services.Entities;
    using Renlaza.Application.Services.Entities.USDK;
    using Renlaza.Application.Services.Licenses;
    using Renlaza.Application.Services.Setting;
    using Renlaza.Application.Services.Utils;
    using Renlaza.Common.Entities;
    using Renlaza.Common.Util;
    using Renlaza.Rest.API.Infraestructure;
    using Renlaza.Rest.API.Services.ClientServiceLayer.Interfaces;
    using MediatR;
    using ResponseData = Renlaza.Application.Services.Entities.ResponseData;

    /// <summary>
    /// Implementation of setting
    /// </summary>
    public class Setting : AuthenticatedWebServiceBase, ISetting
    {
        /// <inheritdoc/>
        public string GetValueSettingGeneral(GetValueCommand.Request request)
        {
            // Created up front so the normalisation below can read Value even when validation or
            // Send failed before a reply arrived.
            GetValueCommand.Response response = new GetValueCommand.Response();

            try
            {
                Validator.NotNull(request, "request", null);
                // Overwrites any application code the caller supplied, so this method only reads
                // values in the RenlazaProductSetting scope. GetAsmsSetting uses RenlazaProduct
                // for the same request type.
                request._ApplicationCode = ApplicationCode.RenlazaProductSetting;
                response = this.Send<GetValueCommand.Response>(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureGetSettingValues", "USDKSettingREST", "GetSettingValues");
            }

            // A null Value and an empty Value both come back as an empty string.
            if (string.IsNullOrEmpty(response.Value))
            {
                response.Value = string.Empty;
            }

            return response.Value;
        }

        /// <inheritdoc/>
        public List<Renlaza.Application.Services.Entities.USDK.ResponseData> GetServers()
        {
            // Stays null until Send returns; the Count check below reads it only after a
            // successful call.
            GetAuthenticationServersCommand.Response response = null;
            // Accumulates Id/Name pairs; Flush at the end turns them into the returned list.
            ResponseDataContainer responseData = new ResponseDataContainer();

            try
            {
                response = this.Send<GetAuthenticationServersCommand.Response>(new GetAuthenticationServersCommand.Request());

                // Data is walked only when the reply reports at least one server.
                if (response.Count > 0)
                {
                    foreach (GetAuthenticationServersCommand.LdapResponse element in response.Data)
                    {
                        // The numeric Id is passed as text, for example 5 becomes "5", paired with
                        // the server name.
                        responseData.AddResponse(element.Id.ToString(), element.Name);
                    }
                }
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureGetServers", "USDKSettingREST", "GetServers");
            }

            // If an exception was handled mid-loop, the pairs added before the failure are still
            // flushed and returned.
            return responseData.Flush();
        }

        /// <inheritdoc/>
        public List<GetListCommand.SettingInfo> GetList(string applicationCode)
        {
            // On a handled failure the caller gets the Data of this freshly built Response rather
            // than server data.
            GetListCommand.Response response = new GetListCommand.Response();

            try
            {
                Validator.NotEmpty(applicationCode, "applicationCode");
                // The text code is parsed into ApplicationCode and stored in _AppicationCode, a
                // property name kept as the request type defines it.
                GetListCommand.Request request = new GetListCommand.Request() { _AppicationCode = Validator.ParseEnum<ApplicationCode>(applicationCode, "applicationCode") };
                // Checked after parsing, so a value that parses but names no ApplicationCode
                // member is rejected before any request is sent.
                Validator.EnumDefined<ApplicationCode>(request._AppicationCode, "applicationCode");
                response = this.Send<GetListCommand.Response>(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureGetList", "USDKSettingREST", "GetList");
            }

            return response.Data;
        }

        /// <inheritdoc/>
        public List<ResponseData> GetLicenses(string applicationCode)
        {
            // Flat key/value list; no grouping by license is kept.
            List<ResponseData> responseData = new List<ResponseData>();
            GetLicenseCommand.Response response = null;

            try
            {
                Validator.NotEmpty(applicationCode, "applicationCode");
                GetLicenseCommand.Request request = new GetLicenseCommand.Request() { AppCode = Validator.ParseEnum<ApplicationCode>(applicationCode, "applicationCode") };
                // The error names the field "AppCode", while the earlier checks on the same input
                // use "applicationCode".
                Validator.EnumDefined<ApplicationCode>(request.AppCode, "AppCode");
                response = this.Send<GetLicenseCommand.Response>(request);

                if (response.Count > 0)
                {
                    // Each license adds four entries, always in the order INCIDENT, CHANGE,
                    // SERVICECALL, PROBLEM, holding the ToString text of its flags. Two licenses
                    // give eight entries with repeated keys, and duplicates are not merged.
                    foreach (LicenseDescription element in response.Data)
                    {
                    // Add Items
                    ResponseData responseIncidents = new ResponseData()
                    {
                        Key = "INCIDENT",
                        Value = element.HasIncidents.ToString()
                    };
                    responseData.Add(responseIncidents);

                    ResponseData responseChanges = new ResponseData()
                    {
                        Key = "CHANGE",
                        Value = element.HasChanges.ToString()
                    };
                    responseData.Add(responseChanges);

                    ResponseData responseServiceCalls = new ResponseData()
                    {
                        Key = "SERVICECALL",
                        Value = element.HasServiceCalls.ToString()
                    };
                    responseData.Add(responseServiceCalls);

                    ResponseData responseProblems = new ResponseData()
                    {
                        Key = "PROBLEM",
                        Value = element.HasProblems.ToString()
                    };
                    responseData.Add(responseProblems);
                    }
                }
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureGetLicenses", "USDKSettingREST", "GetLicenses");
            }

            // After a handled failure this may be empty, or it may hold only the entries of the
            // licenses processed before the error.
            return responseData;
        }

        /// <inheritdoc/>
        public string GetAsmsSetting(GetValueCommand.Request request)
        {
            GetValueCommand.Response response = new GetValueCommand.Response();

            try
            {
                // The checks run in order (request, Key, ValueType, allowed type), and the first
                // failure decides the message. Each exception goes to the catch block below.
                if (request == null)
                {
                    throw new ArgumentException("RequestNeedsSomeArgument");
                }

                if (string.IsNullOrEmpty(request.Key))
                {
                    throw new ArgumentException("KeyIsRequired");
                }

                if (string.IsNullOrEmpty(request.ValueType))
                {
                    throw new ArgumentException("TypeIsRequired");
                }

                // The comparison ignores case through ToUpper, so "int", "String" and "BOOL" pass.
                // Any other type, such as "date", throws InvalidValueType.
                if (request.ValueType.ToUpper() != "INT" && request.ValueType.ToUpper() != "STRING" && request.ValueType.ToUpper() != "BOOL")
                {
                    throw new ArgumentException("InvalidValueType");
                }

                // Set after validation so only well-formed requests reach Send, and always in the
                // RenlazaProduct scope.
                request._ApplicationCode = ApplicationCode.RenlazaProduct;
                response = this.Send<GetValueCommand.Response>(request);
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "FailureGetAsmsSetting", "USDKSettingREST", "GetAsmsSetting");
            }

            if (string.IsNullOrEmpty(response.Value))
            {
                response.Value = string.Empty;
            }

            return response.Value;
        }
    }
}

using System;
using Renlaza.Common.Util;
using Renlaza.Application.Services.Authentication;
using Renlaza.Application.Services.Utils;
using Renlaza.Rest.API.Infraestructure;

namespace Renlaza.Rest.API.Services.Authentication
{
	/// <summary>
	/// Each public operation follows the same pattern: build or validate a request, send it through
	/// the mediator, and route any exception to HandleException, which throws an HTTP fault, so the
	/// final return is reached only on success.
	/// </summary>
	public class AuthenticationREST : AuthenticatedWebServiceBase, IAuthenticationREST
	{
		#region Public methods
		/// <summary>
		/// Title: Servicio para cerrar la sesión de un usuario.
		/// Path: /authenticationWcf/closeSession
		/// </summary>
		/// <returns>Resultado del cierre de sesión quuen puede ser exitoso o no existosa</returns>
		/// <returns>Retorna un boleano que indica el éxito de la operación</returns>
		public CloseSessionCommand.Response CloseSession()
		{
			// Stays null only if Send throws, and in that case HandleException throws before the
			// return.
			CloseSessionCommand.Response response = null;
			try
			{
				// Temporary files are removed before the session is closed, so they are cleared
				// even if closing the session then fails.
				File.DeleteTempFiles(null);

				response = Send(new CloseSessionCommand.Request());
			}
			catch (Exception exception)
			{
				HandleException(exception, "FailureLogout", "AuthenticationREST", "CloseSession");
			}
			return response;
		}

		/// <summary>
		/// Title: Proceso de autenticación y autorización
		/// Path: /authenticationWcf/create
		/// Method: POST
		/// </summary>
		/// <param name="request">MODELO DE ENTRADA
		/// {
		///		"UserName": "jdoe",
		///		"Password": "<password>",
		///		"ConsoleType": "ADMINISTRATION",
		///		"IsPublicUser": false,
		///		"WorkingGroup": 0
		///		"IsCMDB":false,
		///		"Token":null
		/// }</param>
		/// <returns>
		/// MODELO DE SALIDA
		/// {
		///		"incidentCount": 3,
		///		"isCMDB": false,
		///		"isSupervisor": true,
		///		"password": "<password>",
		///		"user": {
		///			"administratorPassword":true,
		///			"caseCount":0,
		///			"cultureName":"es-CO",
		///			"group":"Administracion",
		///			"languageName":"Español (Colombia)",
		///			"lastChat":null,
		///			"lastChatRequest":null,
		///			"lastChatStatusId":3,
		///			"lastConnection":1444333651783,
		///			"licenseDateExpiration":1549172977457,
		///			"licenseIssuesExpire":false,
		///			"name":"jdoe",
		///			"partLicencesUser":1560,
		///			"requestCount":0,
		///			"roles":[
		///				{
		///					"description":null,
		///					"id":2,
		///					"name":"Administrador"
		///				}
		///			],
		///		"timeZoneId":"W. Australia Standard Time",
		///		"typeAuthentication":3,
		///		"typeId":3,
		///		"typeName":"Administrador",
		///		"url":null,
		///		"userLoginTime":43,
		///		"workingGroup":"0"
		///		}
		///	}
		/// </returns>
		public CreateAuthenticationCommand.Response Create(CreateAuthenticationCommand.Request request)
		{
			CreateAuthenticationCommand.Response response = null;
			try
			{
				// Validation runs first so a malformed request becomes an ArgumentException and
				// therefore a 400 response, not a 500.
				Validator.Validate(request);

				// ConsoleType is optional; only when present is its text parsed into the enum
				// field that the handler reads. An unparsable value is reported against the name
				// "ConsoleType".
				if (!String.IsNullOrEmpty(request.ConsoleType))
					request._ConsoleType = Validator.ParseEnum<ASMS.Entities.RenlazaConsoleType>(request.ConsoleType, "ConsoleType");

				response = Send(request);

				// Temporary files are removed only after a successful login; a failed login skips
				// this step.
				File.DeleteTempFiles(null);
			}
			catch (Exception exception)
			{
				HandleException(exception, "FailureLogin", "AuthenticationREST", "Create");
			}
			return response;
		}

		/// <summary>
		/// Title: Servicio para generar un token para un usuario.
		/// Path: /authenticationWcf/token
		/// </summary>
		/// <param name="userName">Nombre de usuario</param>
		/// <param name="providerId">Identificador del proveedor</param>
		/// <returns>Retorna un valor booleano que indica el éxito de la operación y el Token</returns>
		public CreateTokenCommand.Response CreateToken(string userName, string providerId)
		{
			CreateTokenCommand.Response response = null;
			try
			{	
				// Parameters are passed through unchecked; any validation happens in the handler.
				var request = new CreateTokenCommand.Request{UserName = userName, ProviderId = providerId};
				response = Send(request);	
			}
			catch (Exception exception)
			{
				HandleException(exception, "FailureCreateToken", "AuthenticationREST", "CreateToken");
			}
			return response;
		}

		/// <summary>
		/// Title: Servicio para obtener una lista de permisos por opción del menú
		/// Path: /authenticationWcf/permissions
		/// </summary>
		/// <returns>
		/// Estructura de respuesta que incluye los datos a mostra en el menú principal
		/// {
		///		"fullAccess", true,
		///		"optionsModules", No_documentado,
		///		"createArticleIsByTab", true,
		///		"createCaseIsByTab", true,
		///		"createIncidentIsByTab", true,
		///		"createProblemIsByTab", true,
		///		"createRequestIsByTab" true,
		///		"createServiceOrderIsByTab" true,
		///		"esInstalado" true,
		///		"financeEnabled": true,
		///		"integrationCMDB":false,
		///		"integrationSurveys":false,
		///		"itemsCache":{
		///			"collectionData: [{
		///					"id": 376,
		///					"name": "forms.mailbox1@mail.example"
		///			},
		///			{
		///				"id": 261429,
		///				"name": "forms.mailbox2@mail.example"
		///			},
		///			{
		///			"id": 262879,
		///				"name": "forms.mailbox3@mail.example"
		///			}]
		///		},
		///		"optionDivider", {...},
		///		"optionModules", {...},
		///		"toolBarOptionId", 0,
		///		"operations", {
		///		"IsApplyDocEnabled":true,
		///		"IsApproveDocEnabled":true,
		///		"IsDefinePrintTemplateEnabled":true,
		///		"IsDefineReceivingDocumentEnabled":true,
		///		"IsDeleteDocEnabled":true,
		///		"IsExportEnabled":true,
		///		"IsManageContacts":true,
		///		"IsManageOwnerRol":true,
		///		"IsPrintEnabled":true,
		///		"IsTransferInformationEnabled":true,
		///		"isApplyDocApproveEnabled":true,
		///		"isApproveDocApproveEnabled":true,
		///		"isDefaultReceivingDocumentEnabled":true}
		///	}
		/// </returns>
		public GetPermissionsCommand.Response GetPermissions()
		{
			// The initial instance is replaced by Send or discarded when HandleException throws,
			// so callers never receive it.
			GetPermissionsCommand.Response response = new GetPermissionsCommand.Response();
			try
			{
				var request = new GetPermissionsCommand.Request();
				response = Send(request);
			}
			catch (Exception exception)
			{
				HandleException(exception, "FailureGetPermissions", "AuthenticationREST", "GetPermissions");
			}
			return response;
		}

		/// <summary>
		/// Title: Servicio para obtener una lista de servidores de autenticación(AuthenticationServer) 
		/// Path: /authenticationWcf/servers
		/// </summary>
		/// <returns>
		/// Estructura de la respuesta de servidores de autenticacion
		/// </returns>
		public GetAuthenticationServersCommand.Response GetServers()
		{
			GetAuthenticationServersCommand.Response response = null;
			try
			{
				response = Send(new GetAuthenticationServersCommand.Request());
			}
			catch (Exception exception)
			{
				HandleException(exception, "FailureGetServers", "AuthenticationREST", "GetServers");
			}
			return response;
		}

		/// <summary>
		/// Title: Servicio para recuperar contraseña.
		/// Path: /authenticationWcf/recoveryPassword
		/// Method: POST
		/// </summary>
		/// <param name="userName"></param>
		/// <returns>Resultado de la operación quuen determina el éxito o no de la misma</returns>
		public RememberPasswordCommand.Response RecoveryPassword(string userName)
		{
			RememberPasswordCommand.Response response = null;
			try
			{
                RememberPasswordCommand.Request request = new RememberPasswordCommand.Request();
				// A null or empty user name is rejected here with ArgumentException, which
				// HandleException maps to 400 with the message "UserNameIsRequired".
				if (string.IsNullOrEmpty(userName))                 
                {                    
                    throw new ArgumentException("UserNameIsRequired");                 
                }                 
                request.UserName = userName;

				response = Send(request);
			}
			catch (Exception exception)
			{
				HandleException(exception, "FailureRecoveryPassword", "AuthenticationREST", "RecoveryPassword");
			}
			return response;
		}
		#endregion
	}
}

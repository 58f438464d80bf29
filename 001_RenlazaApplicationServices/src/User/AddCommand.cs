using System;
using System.Collections.Generic;
using Renlaza.ASMS.Entities;
using Renlaza.ASMS.Business;
using Renlaza.ASMS.Interfaces;
using Renlaza.Common.Entities;
using Renlaza.Common.Exceptions;
using Renlaza.Common.Util;
using Renlaza.Application.Services.Entities;
using Renlaza.Application.Services.Utils;
using System.Runtime.Serialization;
using MediatR;

namespace Renlaza.Application.Services.User
{
    /// <summary>
    /// Define AddCommand
    /// </summary>
    public static class AddCommand
    {
        /// <summary>
        /// Define Request 
        /// </summary>
        [DataContract]
        public class Request : Entities.UserInfo, IRequest<Response>
        {
            /// <summary>
            /// Obtiene o establece ConsoleType
            /// </summary>
            [DataMember(Name = "consoleType")]
            [Required]
            public String ConsoleType { get; set; }
            /// <summary>
            /// Obtiene o establece ListAdditionalField
            /// </summary>
            [DataMember(Name = "listAdditionalField")]
            [Required]
            public List<FieldData> ListAdditionalField { get; set; }
            /// <summary>
            /// Obtiene o establece ProjectId
            /// </summary>
            [DataMember(Name = "projectId")]
            [Required]
            public Int32 ProjectId { get; set; }
            /// <summary>
            /// Obtiene o establece RegisterType
            /// </summary>
            [DataMember(Name = "registerType")]
            [Required]
            public String RegisterType { get; set; }

            /// <summary>
            /// Obtiene o establece _RegisterType
            /// </summary>
            public RenlazaType _RegisterType { get; set; }

            /// <summary>
            /// Obtiene o establece StateId
            /// </summary>
            [DataMember(Name = "stateId")]
            public Int32? StateId { get; set; }
        }

        /// <summary>
        /// Define Response 
        /// </summary>
        [DataContract]
        public class Response
        {
            /// <summary>
            /// Obtiene o establece Id
            /// </summary>
            [DataMember(Name = "id")]
            public Int32 Id { get; set; }
            /// <summary>
            /// Obtiene o establece Result
            /// </summary>
            [DataMember(Name = "result")]
            public Boolean Result { get; set; }
        }

        /// <summary>
        /// Define Handler 
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Método Handle para la clase Handler
            /// </summary>
            /// <param name="message">Mensaje</param>
            /// <returns>Objeto Response</returns>
            public Response Handle(Request message)
            {
                // Any exception thrown below escapes the handler, so Result false is never
                // returned to a caller; success always returns true.
                Response response = new Response()
                {
                    Result = false
                };

                IUser userBusiness = Factory.Resolve<ASMS.Interfaces.IUser>();
                IFields fieldsBusiness = Factory.Resolve<ASMS.Interfaces.IFields>();
                IAuthentication authenticationBusiness = Factory.Resolve<IAuthentication>();

                List<FieldDataInfo> fields = null;
                ASMS.Entities.UserInfo user = null;

                // ConsoleType arrives as text and must parse to RenlazaConsoleType before the user
                // object is built.
                RenlazaConsoleType consoleType = Validator.ParseEnum<RenlazaConsoleType>(message.ConsoleType, "ConsoleType");
                user = ConstructObject.ConstructUser(message, consoleType);

                // Add must run before the password and field updates because it is what gives
                // user.Id the value those steps use.
                userBusiness.Add(user, message.ProjectId, message._RegisterType);

                // Runs as a separate call after the user is stored; if it fails, the user record
                // already exists without its password.
                authenticationBusiness.UpdateUserPassword(user.Id, message.Password);
                response.Result = true;
                response.Id = user.Id;

                // ListAdditionalField is required; a null list throws here after the user has
                // already been created.
                if (message.ListAdditionalField.Count > 0)
                {
                    fields = ConstructList.ConstructListAdditionalFields(message.ListAdditionalField);
                    foreach (var item in fields)
                    {
                        // Each field is tied to the new user id and to the register type from the
                        // request before saving.
                        item.ItemId = user.Id;
                        item.Type = message._RegisterType;
                    }
                    // Stored under the User type, while each field item carries the register type
                    // set just above.
                    fieldsBusiness.UpdateData(fields, user.Id, RenlazaType.User, message.ProjectId);
                }

                return response;
            }
        }
    }
}

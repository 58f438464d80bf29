using System;
using System.Collections.Generic;
using Renlaza.ASMS.Entities;
using Renlaza.ASMS.Business;
using Renlaza.ASMS.Interfaces;
using Renlaza.Common.Entities;
using Renlaza.Common.Util;
using Renlaza.Application.Services.Entities;
using Renlaza.Application.Services.Utils;
using System.Runtime.Serialization;
using MediatR;

namespace Renlaza.Application.Services.User
{
    /// <summary>
    /// Define UpdateCommand
    /// </summary>
    public static class UpdateCommand
    {
        /// <summary>
        /// Define Request 
        /// </summary>
        [DataContract]
        public class Request : Entities.UserInfo, IRequest<Response>
        {
            /// <summary>
            /// Obtiene o establece Concept
            /// </summary>
            public Utils.Generic.RelatedType? Concept { get; set; }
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
            public List<FieldData> ListAdditionalField { get; set; }
            /// <summary>
            /// Obtiene o establece ProjectId
            /// </summary>
            [DataMember(Name = "projectId")]
            public Int32 ProjectId { get; set; }
            /// <summary>
            /// Obtiene o establece Projects
            /// </summary>
            [DataMember(Name = "projects")]
            public Int32[] Projects { get; set; }
            /// <summary>
            /// Obtiene o establece RegisterType
            /// </summary>
            [DataMember(Name = "registerType")]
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
                // As in AddCommand, any exception thrown below escapes the handler, so Result
                // false is never returned to a caller; success always returns true.
                Response response = new Response()
                {
                    Result = false
                };

                IUser userBusiness = Factory.Resolve<ASMS.Interfaces.IUser>();
                IFields fieldsBusiness = Factory.Resolve<ASMS.Interfaces.IFields>();

                List<FieldDataInfo> fields = null;
                ASMS.Entities.UserInfo user = null;

                // ConsoleType arrives as text and must parse to RenlazaConsoleType before the user
                // object is built.
                RenlazaConsoleType consoleType = Validator.ParseEnum<RenlazaConsoleType>(message.ConsoleType, "ConsoleType");
                user = ConstructObject.ConstructUser(message, consoleType);

                // The client console sends the projects of the user's fields in Projects; the other
                // consoles send a single ProjectId.
                int[] projects = (message.Projects != null && message.Projects.Length > 0) ? message.Projects : new int[] { message.ProjectId };

                userBusiness.Update(user, projects, message._RegisterType);
                response.Result = true;

                if (message.ListAdditionalField != null && message.ListAdditionalField.Count > 0)
                {
                    // Each field is tied to the user being updated and to the register type from
                    // the request; attachments are looked up under the request's concept.
                    fields = ConstructList.ConstructListAdditionalFieldsUpdate(message.ListAdditionalField, message._RegisterType, message.Id, message.Concept);

                    // Stored under the User type once per project, as AddCommand stores them.
                    foreach (int projectId in projects)
                    {
                        fieldsBusiness.UpdateData(fields, message.Id, RenlazaType.User, projectId);
                    }

                    // Staging folders of the attachments are deleted only after a successful
                    // update, so a failed attempt keeps the uploads for a retry.
                    foreach (FieldDataInfo field in fields)
                    {
                        if (field.FieldType.Equals(FieldType.Attachment))
                        {
                            Utils.File.DeleteTempFiles(message.Concept, message.Id, field.FieldId);
                        }
                    }
                }

                return response;
            }
        }
    }
}

namespace Renlaza.Application.Services.Setting
{
    using System.Runtime.Serialization;
    using MediatR;
    using Renlaza.ASMS.Business;
    using Newtonsoft.Json;
    using Renlaza.ASMS.Entities;
    using Common.Util;

    /// <summary>
    /// Command para obtener la plantilla para el chat
    /// </summary>
    public static class GetTemplateChatCommand
    {
        /// <summary>
        /// Handler de la plantilla para chat
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Handle del command
            /// </summary>
            /// <param name="message">Request de plantillas</param>
            /// <returns>Response de plantillas</returns>
            public Response Handle(Request message)
            {
                // TemplateId stays null when the setting is missing, empty, or has no template, so
                // callers must treat null as "no chat template configured".
                var response = new Response();
                var settingBusiness = Factory.Resolve<ASMS.Interfaces.ISetting>();                

                // Reads the "ConfigurationChat" setting of the Administration application for the
                // project as a raw JSON string.
                var result = settingBusiness.GetValue<string>("ConfigurationChat", Common.Entities.ApplicationCode.Administration, message.ProjectId);
                if (!string.IsNullOrEmpty(result))
                {
                    // Malformed JSON throws from the deserializer, and a JSON literal null yields
                    // a null object that fails on the next line.
                    var jsonTicket = JsonConvert.DeserializeObject<ChatConfiguration>(result);
                    if (!string.IsNullOrEmpty(jsonTicket.Template))
                    {
                        // The template is stored as text in the JSON and parsed to int here;
                        // non-numeric text is rejected by the validator under "TemplateId".
                        response.TemplateId = Validator.Parse<int>(jsonTicket.Template, "TemplateId");;
                    }
                }

                return response;
            }
        }

        /// <summary>
        /// Request de la plantilla par el chat
        /// </summary>
        public class Request : IRequest<Response>
        {
            /// <summary>
            /// Identificador del projecto
            /// </summary>
            [DataMember]
            public int ProjectId { get; set; }
        }

        /// <summary>
        /// Response de la plantilla para chat
        /// </summary>
        [DataContract]
        public class Response
        {
            /// <summary>
            /// Identificador de la plantilla
            /// </summary>
            [DataMember(Name = "templateId")]
            public int? TemplateId { get; set; }
        }
    }
}

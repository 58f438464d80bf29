using Renlaza.ASMS.Business;
using Renlaza.ASMS.Entities;
using Renlaza.ASMS.Interfaces;
using Renlaza.Common.Util;
using MediatR;
using System;
using System.Runtime.Serialization;

namespace Renlaza.Application.Services.Template
{
    /// <summary>
    /// Comando Obtener Plantilla de Correo: gets the mail template used to send a mail.
    /// </summary>
    public static class GetMailObjectCommand
    {
        /// <summary>
        /// Maps a stored mail template to the response: identity, sender details and the subject
        /// and body used to compose the mail.
        /// </summary>
        public static Response ConstructMailTemplate(MailTemplateInfo info)
        {
            Response objMailTemplate = new Response()
            {
                Body = info.Body,
                Id = info.Id,
                Name = info.Name,
                Sender = info.Sender,
                SenderName = info.SenderName,
                Subject = info.Subject
            };

            return objMailTemplate;
        }

        /// <summary>
        /// Manejador para el comando
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Metodo que obtiene la plantilla de correo solicitada
            /// </summary>
            /// <param name="message">Parametros de entrada con el identificador de la plantilla</param>
            /// <returns>Datos de la plantilla de correo</returns>
            public Response Handle(Request message)
            {
                // Variable que guarda la respuesta que se le da al usuario
                Response result = null;

                IMail mail = Factory.Resolve<IMail>();

                // A missing template is reported as an ArgumentException with the key
                // InvalidTemplateId, not as a null response.
                MailTemplateInfo item = mail.GetTemplate(message.Id);

                if (item != null)
                {
                    result = ConstructMailTemplate(item);
                }
                else
                    throw new ArgumentException("InvalidTemplateId");

                return result;
            }
        }

        /// <summary>
        /// Datos de entrada para el comando
        /// </summary>
        [DataContract]
        public class Request : IRequest<Response>
        {
            /// <summary>
            /// Identificador de la plantilla de correo
            /// </summary>
            [Required]
            public int Id { get; set; }
        }

        /// <summary>
        /// Respuesta de exito
        /// </summary>
        [DataContract]
        public class Response
        {
            /// <summary>
            /// Cuerpo del correo
            /// </summary>
            [DataMember(Name = "body")]
            public string Body { get; set; }

            /// <summary>
            /// Identificador de la plantilla
            /// </summary>
            [DataMember(Name = "id")]
            public int Id { get; set; }

            /// <summary>
            /// Nombre de la plantilla
            /// </summary>
            [DataMember(Name = "name")]
            public string Name { get; set; }

            /// <summary>
            /// Correo del remitente
            /// </summary>
            [DataMember(Name = "sender")]
            public string Sender { get; set; }

            /// <summary>
            /// Nombre del remitente
            /// </summary>
            [DataMember(Name = "senderName")]
            public string SenderName { get; set; }

            /// <summary>
            /// Asunto del correo
            /// </summary>
            [DataMember(Name = "subject")]
            public string Subject { get; set; }
        }
    }
}

namespace Renlaza.Application.Services.Item
{
    using Renlaza.ASMS.Business;
    using Renlaza.ASMS.Entities;
    using Renlaza.ASMS.Interfaces;
    using Renlaza.Common.Entities;
    using MediatR;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.Serialization;

    /// <summary>
    /// Lista la plantilla de correo por modelo
    /// </summary>
    public static class GetMailTemplatesCommand
    {
        /// <summary>
        /// Maneja el request y <c>return</c> la respuesta
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Maneja la solicitud y <c>return</c> la respuesta
            /// </summary>
            /// <param name="message">Request</param>
            /// <returns>Retorna la respuesta de la operación -> lista de mensajes</returns>
            public Response Handle(Request message)
            {
                Response _result = new Response();

                IMail service = Factory.Resolve<IMail>();

                // Templates are looked up by model and item type together, so the same model id
                // under another type can give different templates.
                List<MailTemplateInfo> templates = service.ListTemplatesbyModel(message.ModelId, message.ItemType);

                // Only the id, name and sender details are exposed. Template content is not part
                // of the response.
                _result.Data = templates.Select(x => new InfoList()
                {
                    Id = x.Id,
                    Name = x.Name,
                    Sender = x.Sender,
                    SenderName = x.SenderName
                }).ToList();

                // Count mirrors the number of templates returned; there is no paging.
                _result.Count = templates.Count;

                return _result;
            }
        }

        /// <summary>
        /// Request para el modelo, contrato del servicio
        /// </summary>
        public class Request : IRequest<Response>
        {
            /// <summary>
            /// Identifica si la plantilla es de un caso o solicitud
            /// </summary>
            public RenlazaType ItemType { get; set; }

            /// <summary>
            /// Identificador del modelo
            /// </summary>
            public int ModelId { get; set; }
        }

        /// <summary>
        /// Response entrega la lista de plantillas
        /// </summary>
        public class Response : ListDataInfo<InfoList>
        {
        }

        /// <summary>
        /// Lista de plantillas
        /// </summary>
        [DataContract]
        public class InfoList
        {
            /// <summary>
            /// Identificador
            /// </summary>
            [DataMember(Name = "id")]
            public int Id { get; set; }

            /// <summary>
            /// Nombre
            /// </summary>
            [DataMember(Name = "name")]
            public string Name { get; set; }

            /// <summary>
            /// Sender
            /// </summary>
            [DataMember(Name = "sender")]
            public string Sender { get; set; }

            /// <summary>
            /// Sender Name
            /// </summary>
            [DataMember(Name = "senderName")]
            public string SenderName { get; set; }
        }
    }
}

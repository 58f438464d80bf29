namespace Renlaza.Application.Services.Event
{
    using Renlaza.Application.Services.Utils;
    using Renlaza.ASMS.Business;
    using Renlaza.Common.Util;
    using MediatR;
    using System;
    using System.Runtime.Serialization;
    using static Renlaza.Application.Services.Utils.Generic;
    using ASDK = Renlaza.ASDK.Interfaces;

    /// <summary>
    /// El comando que obtiene un evento por su identificador.
    /// </summary>
    public static partial class GetObjectCommad
    {
        /// <summary>
        /// Convierte el evento del negocio (ASDK) en la respuesta del comando.
        /// </summary>
        /// <param name="data">Evento obtenido del negocio.</param>
        /// <param name="language">Idioma en el que se devuelve el nombre del tipo.</param>
        /// <returns>The <see cref="Response"/>.</returns>
        public static Response ConstructEvent(Renlaza.ASDK.Entities.EventInfo data, Language language)
        {
            // The back-end SourceName is the event's CategoryName, the reverse of
            // ConstructObject.ConstructEventDetail.
            return new Response
            {
                CategoryName = data.SourceName,
                CiId = data.CiId,
                CreatedDate = Date.DateToLong(data.CreatedDate),
                Description = data.Description,
                FinalStatus = data.FinalStatus,
                GroupId = data.GroupId,
                Id = data.Id,
                Identifier = data.Identifier,
                IsClosed = data.isClosed,
                LogName = data.LogName,
                MachineName = data.MachineName,
                PreviousStateId = data.PreviousStateId,
                PriorityId = data.PriorityId,
                ProjectId = data.ProjectId,
                ReasonId = data.ReasonId,
                Recurrence = data.Recurrence,
                ResponsibleId = data.ResponsibleId,
                StateId = data.StateId,
                StateName = data.StateName,
                StringStateColor = data.StringStatusColor,
                Type = data.Type,
                TypeName = data.Type.HasValue ? TranslateLabel.Translate(language, data.Type.Value.ToString()) : null,
                Value = data.Value
            };
        }

        /// <summary>
        /// El manejador del comando get object.
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Metodo resolver comando.
            /// </summary>
            /// <param name="message">The message.</param>
            /// <returns>
            /// The <see cref="Response"/>.
            /// </returns>
            public Response Handle(Request message)
            {
                Response response = null;

                ASDK.IEvents eventService = Factory.Resolve<ASDK.IEvents>();

                Renlaza.ASDK.Entities.EventInfo eventInfo = eventService.GetObject(message.Id);

                // A missing event is reported as an ArgumentException with the key
                // InvalidEventId, as in the additional fields lookup, not as a null response.
                if (eventInfo != null)
                {
                    response = ConstructEvent(eventInfo, message._Language);
                }
                else
                {
                    throw new ArgumentException("InvalidEventId");
                }

                return response;
            }
        }
    }

    /// <summary>
    /// The <see cref="Request"/>.
    /// </summary>
    public static partial class GetObjectCommad
    {
        /// <summary>
        /// The <see cref="Request"/>.
        /// </summary>
        [DataContract]
        public partial class Request : IRequest<Response>
        {
            /// <summary>
            /// Gets or sets el identificador del evento.
            /// </summary>
            [DataMember]
            [Required]
            public int Id { get; set; }

            /// <summary>
            /// Gets or sets el idioma de la respuesta. Esp por defecto.
            /// </summary>
            public Language _Language { get; set; }
        }

        /// <summary>
        /// Datos del evento.
        /// </summary>
        [DataContract]
        public class Response : Entities.EventInfo
        {
            /// <summary>
            /// Gets or sets a value indicating whether el evento está cerrado.
            /// </summary>
            [DataMember(Name = "isClosed")]
            public bool IsClosed { get; set; }

            /// <summary>
            /// Gets or sets el nombre del estado.
            /// </summary>
            [DataMember(Name = "stateName")]
            public string StateName { get; set; }

            /// <summary>
            /// Gets or sets el color del estado.
            /// </summary>
            [DataMember(Name = "stringStateColor")]
            public string StringStateColor { get; set; }

            /// <summary>
            /// Gets or sets el nombre del tipo de evento.
            /// </summary>
            [DataMember(Name = "typeName")]
            public string TypeName { get; set; }
        }
    }
}

namespace Renlaza.Application.Services.Event
{
    using Renlaza.ASMS.Business;
    using Renlaza.Common.Util;
    using MediatR;
    using System.Runtime.Serialization;
    using ASDK = Renlaza.ASDK.Interfaces;

    /// <summary>
    /// The reopen event command.
    /// </summary>
    public static partial class OpenEventCommand
    {
        /// <summary>
        /// The Handler for the command.
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Manejador del open event command.
            /// </summary>
            /// <param name="message">message for use</param>
            /// <returns>response information</returns>
            public Response Handle(Request message)
            {
                // Result starts false, but the handler only ever returns true: ReOpen either
                // completes or throws.
                Response response = new Response { Result = false };

                ASDK.IEvents eventService = Factory.Resolve<ASDK.IEvents>();
                // No state check is made here. Whether an event that is already open can be
                // reopened is decided by the events service.
                eventService.ReOpen(message.Id);

                response.Result = true;

                return response;
            }
        }
    }

    /// <summary>
    /// The <see cref="Request"/>.
    /// </summary>
    public static partial class OpenEventCommand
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
        }

        /// <summary>
        /// Respuesta de la reapertura.
        /// </summary>
        [DataContract]
        public class Response
        {
            /// <summary>
            /// Gets or sets el resultado de la operación.
            /// </summary>
            [DataMember(Name = "result")]
            public bool Result { get; set; }
        }
    }
}

namespace Renlaza.Application.Services.Event
{
    using Renlaza.ASMS.Business;
    using Renlaza.Common.Util;
    using MediatR;
    using System.Runtime.Serialization;
    using ASMS = Renlaza.ASMS.Interfaces;

    /// <summary>
    /// El comando delete.
    /// </summary>
    public static partial class DeleteCommand
    {
        /// <summary>
        /// El manejador del comand delete.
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
                // False is only the starting value. The path below either sets true or throws.
                Response response = new Response
                {
                    Result = false
                };

                Renlaza.ASDK.Interfaces.IEvents eventService = Factory.Resolve<Renlaza.ASDK.Interfaces.IEvents>();

                // The event is deleted by Id with no prior lookup, so an unknown Id is left to the
                // events service. Result is still set to true whenever Delete returns.
                eventService.Delete(message.Id);
                response.Result = true;

                return response;
            }
        }
    }

    /// <summary>
    /// The <see cref="Request"/>.
    /// </summary>
    public static partial class DeleteCommand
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
        /// Respuesta de la eliminación.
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

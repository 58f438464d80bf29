namespace Renlaza.Application.Services.Component
{
    using Renlaza.ASMS.Business;
    using Renlaza.Common.Util;
    using MediatR;
    using System.Runtime.Serialization;
    using CMDB = Renlaza.CMDB.Interfaces;

    /// <summary>
    /// The delete cmdb del componente.
    /// </summary>
    public static partial class DeleteComponentCommand
    {
        /// <summary>
        /// The <see cref="Handler"/> for the command.
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Manejador del delete command.
            /// </summary>
            /// <param name="message">message for use</param>
            /// <returns>response information</returns>
            public Response Handle(DeleteComponentCommand.Request message)
            {
                // A returned response always holds true. If Delete throws, the exception
                // propagates instead of a false result.
                Response response = new Response() { Result = false };

                CMDB.IComponent cmdbComponentService = Factory.Resolve<CMDB.IComponent>();
                // No existence check comes first, so how an unknown Id is handled is up to the
                // component service.
                cmdbComponentService.Delete(message.Id);
                response.Result = true;

                return response;
            }
        }
    }

    /// <summary>
    /// The <see cref="Request"/>.
    /// </summary>
    public static partial class DeleteComponentCommand
    {
        /// <summary>
        /// The <see cref="Request"/>.
        /// </summary>
        [DataContract]
        public partial class Request : IRequest<Response>
        {
            /// <summary>
            /// Gets or sets Id key.
            /// </summary>
            [DataMember]
            [Required]
            public int Id { get; set; }
        }

        /// <summary>
        /// The <see cref="Response"/> de la operación.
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

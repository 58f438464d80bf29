namespace Renlaza.Application.Services.Ci
{
    using Renlaza.ASMS.Business;
    using Renlaza.Common.Util;
    using MediatR;
    using System.Runtime.Serialization;
    using ASMS = Renlaza.ASMS.Interfaces;
    using CMDBInterface = Renlaza.CMDB.Interfaces;
    using CmdbInterfaces = Renlaza.CMDB.Interfaces;

    /// <summary>
    /// Activa un CI.
    /// </summary>
    public static partial class ActiveCiCommand
    {
        /// <summary>
        /// The Handler for the command.
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// metodo que activa el CI.
            /// </summary>
            /// <param name="message">mensaje del request.</param>
            /// <returns>resultado de la activación</returns>
            public Response Handle(ActiveCiCommand.Request message)
            {
                // Result starts false, so an Id with no matching CI returns false and nothing is
                // written.
                Response response = new Response { Result = false };
                CmdbInterfaces.ICI ciServies = Factory.Resolve<CmdbInterfaces.ICI>();
                Renlaza.CMDB.Entities.CIInfo ciInfo = null;
                ciInfo = ciServies.GetObject(message.Id);

                if (ciInfo != null)
                { 
                    // Activating a CI means clearing its CheckOutDate. No other field of the
                    // loaded entity is changed before it is saved back.
                    ciInfo.CheckOutDate = null;
                    ciServies.Update(ciInfo);
                    // Set only after Update returns, so true means the save call completed without
                    // throwing.
                    response.Result = true;
                }

                return response;
            }
        }
    }

    /// <summary>
    /// The <see cref="Request"/>.
    /// </summary>
    public static partial class ActiveCiCommand
    {
        /// <summary>
        /// The <see cref="Request"/>.
        /// </summary>
        [DataContract]
        public partial class Request : IRequest<Response>
        {   
            /// <summary>
            /// Gets or sets el identificador del CI.
            /// </summary>
            [DataMember(Name = "id")]
            [Required]
            public int Id { get; set; }
        }

        /// <summary>
        /// Respuesta de la activación.
        /// </summary>
        [DataContract]
        public class Response
        {
            /// <summary>
            /// Gets or sets el resultado de la activación.
            /// </summary>
            [DataMember(Name = "result")]
            public bool Result { get; set; }
        }
    }
}

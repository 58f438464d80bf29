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
    /// Clona un CI.
    /// </summary>
    public static partial class CloneCiCommand
    {
        /// <summary>
        /// The Handler for the command.
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// metodo que clona el CI.
            /// </summary>
            /// <param name="message">mensaje del request.</param>
            /// <returns>identificador del CI creado</returns>
            public Response Handle(CloneCiCommand.Request message)
            {
                // Id stays 0 when the source CI is not found, and nothing is added.
                Response response = new Response();
                CmdbInterfaces.ICI ciServies = Factory.Resolve<CmdbInterfaces.ICI>();
                Renlaza.CMDB.Entities.CIInfo ciInfo = null;
                ciInfo = ciServies.GetObject(message.Id);

                if (ciInfo != null)
                {
                    // The loaded source entity itself is renamed and passed to Add, so the clone
                    // carries every other field of the source. The name must be set before Add for
                    // the new record to get it.
                    ciInfo.Name = message.Name;
                    // The clone is added to message.ProjectId, which need not be the source's
                    // project.
                    ciServies.Add(ciInfo, message.ProjectId);
                    // Read from the same object after Add, so it holds whatever Id Add leaves on
                    // it.
                    response.Id = ciInfo.Id;
                }

                return response;
            }
        }
    }

    /// <summary>
    /// The <see cref="Request"/>.
    /// </summary>
    public static partial class CloneCiCommand
    {
        /// <summary>
        /// The <see cref="Request"/>.
        /// </summary>
        [DataContract]
        public partial class Request : IRequest<Response>
        {
            /// <summary>
            /// Gets or sets el identificador del CI origen.
            /// </summary>
            [DataMember(Name = "id")]
            [Required]
            public int Id { get; set; }

            /// <summary>
            /// Gets or sets el nombre.
            /// </summary>
            [DataMember(Name = "name")]
            [Required]
            public string Name { get; set; }

            /// <summary>
            /// Gets or sets el proyecto.
            /// </summary>
            [DataMember(Name = "projectId")]
            [Required]
            public int ProjectId { get; set; }

        }

        /// <summary>
        /// Respuesta de creacion de un CI.
        /// </summary>
        [DataContract]
        public class Response
        {
            /// <summary>
            /// Gets or sets el Id del CI creado.
            /// </summary>
            [DataMember(Name = "id")]
            public int Id { get; set; }

        }
    }
}

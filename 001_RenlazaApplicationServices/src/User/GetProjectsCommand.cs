/*
 * Lists the projects a caller may see, based on the console type given in the request. Handle
 * switches on the parsed console type. Admins get every project, while agents and clients get the
 * projects linked to the current user as specialist or as client. Each project is cut down to id,
 * name and description and returned with a count.
 */
namespace Renlaza.Application.Services.User
{

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.Serialization;
    using Renlaza.ASMS.Business;
    using Renlaza.ASMS.Entities;
    using Renlaza.ASMS.Interfaces;
    using Renlaza.Common.Entities;
    using Renlaza.Common.Util;
    using MediatR;
    /// <summary>
    /// Comando para obtener la lista de Proyectos
    /// </summary>
    public class GetProjectsCommand
    {

        #region Internal Methods

        /// <summary>
        /// Manejador del comando para obtener la lista
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {

            #region Public Methods

            /// <summary>
            /// Permite resolver el comando
            /// </summary>
            /// <param name="message">request a resolver</param>
            /// <returns>Respuesta del request</returns>
            public Response Handle(Request message)
            {
                Response response = new Response();
                IProjects projectsService = Factory.Resolve<IProjects>();
                List<ProjectInfo> list = null;

                // The switch reads _ConsoleType, not the ConsoleType string, so that field must be
                // set before Handle runs. Any value outside the three cases throws
                // ArgumentException("InvalidConsole").
                switch (message._ConsoleType)
                {
                    case RenlazaConsoleType.Admin:

                        list = projectsService.ListAll();
                        break;

                    case RenlazaConsoleType.Agent:

                        list = projectsService.ListBySpecialist(Generic.GetCurrentUser().Value);
                        break;

                    case RenlazaConsoleType.Client:

                        list = projectsService.ListByClient(Generic.GetCurrentUser().Value);

                        break;

                    default:

                        throw new ArgumentException("InvalidConsole");
                }


                // A null list from the service leaves Data and Count as the new Response had them,
                // instead of throwing.
                if (list != null)
                {
                    response.Data = list.Select(x => new Project() { Description = x.Description, Id = x.Id, Name = x.Name }).ToList();

                    // Count equals the number of projected items. Example: three projects give
                    // Data with three entries and Count 3.
                    response.Count = list.Count;
                }


                return response;
            }

            #endregion
        }

        #endregion

        #region Nested Types

        /// <summary>
        /// Solicitud para el comando que obtiene la lista de Proyectos
        /// </summary>
        [DataContract]
        public class Request : IRequest<Response>
        {

            #region Properties

            [DataMember(Name = "consoleType")]
            [Required]
            public string ConsoleType { get; set; }

            /// <summary>
            /// Has no DataMember, so under data-contract rules it is not read from the request
            /// body. Handle depends only on this field.
            /// </summary>
            public RenlazaConsoleType _ConsoleType { get; set; }

            #endregion
        }

        /// <summary>
        /// Respuesta del comando que obtiene la lista de Proyectos
        /// </summary>
        public class Response : ListDataInfo<Project>
        {
        }

        /// <summary>
        /// Respuesta del comando
        /// </summary>
        [DataContract]
        public class Project
        {

            #region Properties

            [DataMember(Name = "description")]
            public string Description { get; set; }

            [DataMember(Name = "id")]
            public int Id { get; set; }

            [DataMember(Name = "name")]
            public string Name { get; set; }

            #endregion
        }

        #endregion
    }
}

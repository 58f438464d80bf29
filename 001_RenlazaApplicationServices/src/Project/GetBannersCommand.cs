using Renlaza.ASMS.Business;
using Renlaza.ASMS.Interfaces;
using Renlaza.Common.Entities;
using MediatR;
using System.Linq;
using System.Runtime.Serialization;
using System.Collections.Generic;
using Renlaza.Application.Services.Entities;
using Renlaza.Application.Services.Utils;
using System;

namespace Renlaza.Application.Services.Project
{
    /// <summary>
    /// Provee la infromación que contiene los 'Requests, Response y Handler' para la consulta del objeto Banners
    /// </summary>
    public static class GetBannersCommand
    {
        /// <summary>
        /// Representa la petición para consultar los 'Banners' configurados en el sistema
        /// </summary>
        [DataContract]
        public class Request : IRequest<Response>
        {
            /// <summary>
            /// Obtiene o establece los Id's de los proyectos a consultar
            /// </summary>
            [DataMember(Name = "projects")]
            public List<Project> Projects { get; set; }
        }

        /// <summary>
        /// Representa la respuesta de la petición de consulta de 'Banners'
        /// </summary>
        public class Response : ListDataInfo<BannerInfo>
        {

        }

        /// <summary>
        /// Representa la respuesta de la petición de consulta de 'Proyectos'
        /// </summary>
        [DataContract]
        public class Project
        {
            /// <summary>
            /// Obtiene o establece el Id del proyecto
            /// </summary>
            [DataMember(Name = "id")]
            public int Id { get; set; }
        }

        /// <summary>
        /// Implementa la obtención de 'Banner' para el objeto 'GetBannersCommand'
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Permite consultar los Banners activos
            /// </summary>
            /// <param name="message">Objeto Request con los Id's de los proyectos </param>
            /// <returns>Retorna la lista de Banners</returns>
            public Response Handle(Request message)
            {
                // Builds the banner list for every requested project. A request with no projects
                // still returns a Response, with Data left unset.
                Response response = new Response();
                IBanner interfaceBanner = Factory.Resolve<IBanner>();

                List<ASMS.Entities.BannerInfo> banner = null;

                // With a null or empty project list no lookup is made. Data stays null and Count
                // keeps its default.
                if (message.Projects != null && message.Projects.Count > 0)
                {
                    // Banners from all requested projects go into one list, in request order. A
                    // project listed twice adds its banners twice.
                    response.Data = new List<BannerInfo>();

                    foreach (Project proyecto in message.Projects)
                    {
                        // The variable is overwritten on each pass, so each iteration only handles
                        // the banners of the current project.
                        banner = interfaceBanner.ListbyProject(proyecto.Id);

                        // A project that yields no banner list is skipped and does not stop the
                        // other projects.
                        if (banner != null)
                        {
                            // Only banners whose Active equals 1 are kept. For example, three
                            // fetched with two active adds two entries.
                            response.Data.AddRange(banner.Where(x => x.Active.Equals(1)).Select(item => ConstructBanner(item)).ToList());
                        }
                    }

                    // Count is the total across all projects. For example, 2 banners in one
                    // project and 3 in another gives 5.
                    response.Count = response.Data.Count;
                }

                return response;
            }

            /// <summary>
            /// Construye la respuesta con los datos del banner
            /// </summary>
            /// <param name="item">Contiene la inforamción del banner consultado</param>
            /// <returns>Retorna BannerInfo con la inforamción</returns>
            private BannerInfo ConstructBanner(ASMS.Entities.BannerInfo item)
            {
                // Fields are copied only when Active equals 1; otherwise an empty BannerInfo is
                // returned. Handle filters out inactive banners before calling this.
                BannerInfo banner = new BannerInfo();
                if (item.Active.Equals(1))
                {
                    banner.Active = item.Active;
                    banner.Description = item.Description;
                    banner.Id = item.Id;
                    banner.Name = item.Name;
                    banner.ProjectId = item.ProjectId;
                    banner.Text = item.Text;
                }

                return banner;
            }
        }
    }
}

using Renlaza.ASMS.Entities;
using Renlaza.Common.Entities;
using Renlaza.Common.Util;
using MediatR;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Renlaza.Application.Services.Project
{
    /// <summary>
    /// Comando para obtener los providers
    /// </summary>
    public static class GetProvidersCommand
    {
        /// <summary>
        /// Handler encargado de obtener los Providers
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Obtener la lista de Providers
            /// </summary>
            /// <param name="message">parametros</param>
            /// <returns>Lista de Providers</returns>
            public Response Handle(Request message)
            {
                var result = new Response();
                var bizProviders = ASMS.Business.Factory.Resolve<ASMS.Interfaces.ICompanies>();
                List<CompanyInfo> providers = null;

                // Unlike clients and companies, providers have no company or service filter and no
                // 20-item cap, so every match for Criteria in the project is returned.
                providers = bizProviders.SearchAllProviderbyProject(message.Criteria, message.Id);

                result.Data = providers.Select(x => new Entities.GenericInfoList()
                {
                    Id = x.Id,
                    Name = x.Name,
                }).ToList();
                // Count equals Data.Count, since every provider is mapped.
                result.Count = providers.Count;
                return result;
            }
        }

        /// <summary>
        /// Request para obtener los Providers
        /// </summary>
        [DataContract]
        public class Request : IRequest<Response>
        {
            /// <summary>
            /// Filtro de busqueda
            /// </summary>
            [DataMember]
            [Required]
            public string Criteria { get; set; }

            /// <summary>
            /// Identificador del proyecto
            /// </summary>
            [DataMember]
            [Required]
            public int Id { get; set; }
        }

        /// <summary>
        /// Response para obtener los Providers
        /// </summary>
        public class Response : ListDataInfo<Entities.GenericInfoList>
        {

        }
    }


}

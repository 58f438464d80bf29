using Renlaza.ASMS.Business;
using Renlaza.ASMS.Interfaces;
using Renlaza.Common.Entities;
using Renlaza.Common.Util;
using Renlaza.CMDB.Business.Rules;
using Renlaza.CMDB.Entities;
using Renlaza.CMDB.Interfaces;
using MediatR;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Renlaza.Application.Services.Ci
{
    /// <summary>
    /// COmando Servicios de aplicación API Rest Obtengo todos los componentes relacionados a un configuration item
    /// </summary>
    public static class GetComponentsCommand
    {
        /// <summary>
        /// Class Handler.
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Lista los componentes del CI con el nombre de su categoría
            /// </summary>
            /// <param name="message">Entidad para enviar al servicio.</param>
            /// <returns>Retorna respuesta con el contrato</returns>
            public Response Handle(Request message)
            {
                Response response = new Response();

                // Components and catalog values come from the CMDB and ASMS factories resolved
                // here; nothing is cached between requests.
                IComponent componentBusiness = Factory.Resolve<IComponent>();
                List<Renlaza.CMDB.Entities.ComponentInfo> components = null;
                // The second argument is passed as false on every call shown here; its meaning
                // lies in the component business class.
                components = componentBusiness.ListbyCI(message.Id, false);

                ICatalogs catalogsBusines = Factory.Resolve<ICatalogs>();
                List<CatalogValuesInfo> categories = null;
                // All values of the "COMPONENT_TYPE" catalog are loaded once, so the loop below
                // matches in memory instead of querying once per component.
                categories = catalogsBusines.List("COMPONENT_TYPE");

                foreach (var item in components)
                {
                    // Components with no matching catalog value keep whatever CategoryName they
                    // already had. With duplicate ids, the first match wins.
                    List<CatalogValuesInfo> category = categories.Where(x => x.Id.Equals(item.CategoryId)).ToList();
                    if (category.Count > 0)
                    {
                        item.CategoryName = category[0].Value;
                    }
                }

                // The business entities are projected onto the public contract, so only these six
                // fields are serialized.
                response.Data = components.Select(
                x => new ComponentInfo
                {
                    CategoryId = x.CategoryId,
                    CategoryName = x.CategoryName,
                    CiId = x.CIId,
                    Id = x.Id,
                    Description = x.Description,
                    Name = x.Name
                }).ToList();
                // Count equals the number of components returned for the CI. No paging is applied.
                response.Count = components.Count;

                return response;
            }
        }

        /// <summary>
        /// Contrato de entrada servicio.
        /// </summary>
        [DataContract]
        public class Request : IRequest<Response>
        {
            /// <summary>
            /// Id del CI
            /// </summary>
            [DataMember(Name = "id")]
            [Required]
            public int Id { get; set; }

        }

        /// <summary>
        /// Contrato de respuesta del servicio.
        /// </summary>
        [DataContract]
        public class Response : ListDataInfo<ComponentInfo>
        {

        }

        /// <summary>
        /// definición contrato ComponentInfo
        /// </summary>
        [DataContract]
        public class ComponentInfo
        {
            /// <summary>
            /// Id de la categoria relacionada
            /// </summary>
            [DataMember(Name = "categoryId")]
            public int? CategoryId { get; set; }

            /// <summary>
            /// Nombre de la categoria relacionada
            /// </summary>
            [DataMember(Name = "categoryName")]
            public string CategoryName { get; set; }

            /// <summary>
            /// Id del CI padre
            /// </summary>
            [DataMember(Name = "ciId")]
            public int CiId { get; set; }

            /// <summary>
            /// Descripcion del componente
            /// </summary>
            [DataMember(Name = "description")]
            public string Description { get; set; }

            /// <summary>
            /// Id del componente
            /// </summary>
            [DataMember(Name = "id")]
            public int? Id { get; set; }

            /// <summary>
            /// Nombre del componente
            /// </summary>
            [DataMember(Name = "name")]
            public string Name { get; set; }
        }
    }
}

using System.Linq;
using System.Runtime.Serialization;
using Renlaza.ASDK.Interfaces;
using Renlaza.ASMS.Business;
using Renlaza.ASMS.Entities;
using Renlaza.Common.Entities;
using Renlaza.Common.Util;
using MediatR;

namespace Renlaza.Application.Services.Folder
{
    /// <summary>
    /// Clase del command GetServicesCommand
    /// </summary>
    public static class GetServicesCommand
    {
        /// <summary>
        /// Handler para el command GetServicesCommand
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Handler methods
            /// </summary>
            /// <param name="message">Parameter request</param>
            /// <returns>Response the list service value</returns>
            public Response Handle(Request message)
            {
                // Returns null, not an empty response, when the business layer gives no list for
                // the folder.
                Response response = null;
                var serviceBusiness = Factory.Resolve<IService>();
                // Only services of the ServiceDesk repository are listed for the folder id.
                var services = serviceBusiness.ListbyFolder(message.Id, RepositoryType.ServiceDesk);

                if (services != null)
                {
                    response = new Response();
                    // Results are sorted by name. Only the description, id and name are copied, so
                    // the other Service members stay at their defaults.
                    response.Data = services.OrderBy(y => y.Name).Select(x => new Service()
                    {
                        Description = x.Description,
                        Id = x.Id,
                        Name = x.Name
                    }).ToList();
                    // Count is taken from the unsorted source list and equals the number of
                    // entries in Data.
                    response.Count = services.Count;
                }

                return response;
            }
        }

        /// <summary>
        /// Clase Request del command GetServicesCommand
        /// </summary>
        [DataContract]
        public class Request : IRequest<Response>
        {
            /// <summary>Gets or sets the Id if exists</summary>
            /// <value>The ID value</value>
            [Required]
            [DataMember(Name = "id")]
            public int Id { get; set; }
        }

        /// <summary>
        /// Clase Response del command GetServicesCommand
        /// </summary>       
        [DataContract]
        public class Response : ListDataInfo<Service>
        {
        }

        /// <summary>
        /// Clase de las variables Service
        /// </summary>
        [DataContract]
        public class Service
        {
            /// <summary>
            /// Gets or sets the amount of categories
            /// </summary>
            [DataMember(Name = "amountCategories")]
            public int? AmountCategories { get; set; }

            /// <summary>Gets or sets the Descriptión</summary>
            /// <value>The product or service description</value>
            [DataMember(Name = "description")]
            public string Description { get; set; }

            /// <summary>
            /// Gets or sets the Id
            /// </summary>
            [DataMember(Name = "id")]
            public int Id { get; set; }

            /// <summary>Gets or sets the image</summary>
            /// <value>The image</value>
            [DataMember(Name = "image")]
            public string Image { get; set; }

            /// <summary>Gets or sets the Impact name</summary>
            /// <value>The impact name</value>
            [DataMember(Name = "impactName")]
            public string ImpactName { get; set; }

            /// <summary>Gets or sets the isConfidential</summary>
            /// <value>The isConfidential</value>
            [DataMember(Name = "isConfidential")]
            public bool? IsConfidential { get; set; }

            /// <summary>Gets or sets the isFolder</summary>
            /// <value>The isFolder value</value>
            [DataMember(Name = "isFolder")]
            public bool IsFolder { get; set; }

            /// <summary>Gets or sets the Name</summary>
            /// <value>The name of the product or service</value>
            [DataMember(Name = "name")]
            public string Name { get; set; }

            /// <summary>Gets or sets the parent Id</summary>
            /// <value>The parent Id</value>
            [DataMember(Name = "parentId")]
            public int ParentId { get; set; }

            /// <summary>Gets or sets the services count</summary>
            /// <value>The services count</value>
            [DataMember(Name = "serviceCount")]
            public int? ServiceCount { get; set; }
        }
    }
}

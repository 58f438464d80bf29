/*
 * Updates an existing component from a data-contract request. The handler loads the stored
 * component, keeps its CIId in place of the one sent, then saves a ComponentInfo built from the
 * request fields. If Update throws, the exception propagates; otherwise the response reports true.
 */
using Renlaza.ASMS.Business;
using Renlaza.CMDB.Entities;
using Renlaza.CMDB.Interfaces;
using Renlaza.Common.Util;
using MediatR;
using System.Runtime.Serialization;

namespace Renlaza.Application.Services.Component
{
    /// <summary>
    /// Clase para el comando de actualizar un componente
    /// </summary>
    public static class UpdateComponentCommand
    {
        [DataContract]
        public class Request : IRequest<Response>
        {
            [DataMember(Name = "id")]
            [Required]
            public int Id { get; set; }
            [DataMember(Name = "categoryId")]
            [Required]
            public int CategoryId { get; set; }
            [DataMember(Name = "description")]
            public string Description { get; set; }
            /// <summary>
            /// The contract requires this field, but Handle overwrites whatever value is sent with
            /// the stored one.
            /// </summary>
            [DataMember(Name = "ciId")]
            [Required]
            public int CiId { get; set; }
            [DataMember(Name = "name")]
            [Required]
            public string Name { get; set; }
        }

        [DataContract]
        public class Response
        {
            [DataMember(Name = "result")]
            public bool Result { get; set; }
        }
        
        public class Handler : IRequestHandler<Request, Response>
        {
            public Response Handle(Request message)
            {
                Response response = new Response()
                {
                    Result = false
                };
                IComponent componentBussiness = Factory.Resolve<IComponent>();
                ComponentInfo oldvalue = componentBussiness.Get(message.Id);
                // The stored CIId replaces the caller's value on the incoming request object
                // itself, so an update never moves a component to another CIId.
                message.CiId = oldvalue.CIId;
                componentBussiness.Update(ConstructObject(message));
                // Reached only when Update returns normally, so a returned response never carries
                // false.
                response.Result = true;
                return response;
            }

        }

        /// <summary>
        /// Copies the five request fields one to one with no defaults, so a null Description is
        /// passed through as null.
        /// </summary>
        internal static ComponentInfo ConstructObject(Request message)
        {
            return new ComponentInfo
            {
                CategoryId = message.CategoryId,
                CIId = message.CiId,
                Id = message.Id,
                Description = message.Description,
                Name = message.Name
            };
        }
    }

}

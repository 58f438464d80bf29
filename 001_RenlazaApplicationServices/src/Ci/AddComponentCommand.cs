using System.Runtime.Serialization;

using Renlaza.ASMS.Business;
using Renlaza.CMDB.Entities;
using Renlaza.CMDB.Interfaces;
using Renlaza.Common.Util;
using MediatR;

namespace Renlaza.Application.Services.Ci
{
    /// <summary>
    /// Adds a component under an existing configuration item and returns the new component's id.
    /// </summary>
    public static class AddComponentCommand
    {
        [DataContract]
        public class Request : IRequest<Response>
        {
            #region Properties

            /// <summary>
            /// Gets or sets the category identifier.
            /// </summary>
            /// <value>
            /// The category identifier.
            /// </value>
            [DataMember(Name = "categoryId")]
            [Required]
            public int CategoryId { get; set; }

            /// <summary>
            /// Gets or sets the description.
            /// </summary>
            /// <value>
            /// The description.
            /// </value>
            [DataMember(Name = "description")]
            public string Description { get; set; }

            /// <summary>
            /// Gets or sets the id.
            /// </summary>
            /// <value>
            /// The id.
            /// </value>
            [DataMember(Name = "id")]
            [Required]
            public int Id { get; set; }

            /// <summary>
            /// Gets or sets the name.
            /// </summary>
            /// <value>
            /// The name.
            /// </value>
            [DataMember(Name = "name")]
            [Required]
            public string Name { get; set; }

            #endregion
        }


        [DataContract]
        public class Response
        {
            #region Properties

            /// <summary>
            /// Gets or sets the id.
            /// </summary>
            /// <value>
            /// The id.
            /// </value>
            [DataMember(Name = "id")]
            public int Id { get; set; }

            /// <summary>
            /// Gets or sets a value indicating whether this <see cref="Response" /> is result.
            /// </summary>
            /// <value>
            ///   <c>true</c> if result; otherwise, <c>false</c>.
            /// </value>
            [DataMember(Name = "result")]
            public bool Result { get; set; }

            #endregion
        }


        public class Handler
          : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Executes the specified message.
            /// </summary>
            /// <param name="message">The message.</param>
            /// <returns></returns>
            public Response Handle(Request message)
            {
                // Result starts false but is only observed as true. If Add throws, the exception
                // propagates and no response is returned.
                var response = new Response() { Result = false };
                IComponent iComponent = Factory.Resolve<IComponent>();
                ComponentInfo entity = ConstructObject(message);
                iComponent.Add(entity);

                // The id is read back from the entity after Add, so the response carries whatever
                // id Add set. If none was set, it is the default 0.
                response.Id = entity.Id;
                response.Result = true;
                return response;
            }
        }


        /// <summary>
        /// Constructs the object.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <returns></returns>
        internal static ComponentInfo ConstructObject(Request message)
        {
            // The request's Id is the parent item's id and goes into CIId. The component's own Id
            // is left at its default for Add to assign.
            return new ComponentInfo()
            {
                CIId = message.Id,
                Name = message.Name,
                Description = message.Description,
                CategoryId = message.CategoryId,
            };
        }
    }
}

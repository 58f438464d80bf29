/*
 * Answers a MediatR request for one category by id. Handler resolves the ICategory implementation
 * from the factory, fetches the object and passes it to ConstructCategory, which copies its fields
 * into the serializable Response.
 */
using System;
using Entity = Renlaza.Application.Services.Entities;
using Interface = Renlaza.ASDK.Interfaces;
using Factory = Renlaza.ASMS.Business.Factory;
using System.Runtime.Serialization;
using MediatR;
using Renlaza.ASDK.Entities;

namespace Renlaza.Application.Services.Category
{
    public static class GetObjectCommand
    {
        /// <summary>
        /// Dots in the hierarchy path become separators, so "1.4.9" becomes "1 &gt; 4 &gt; 9", and
        /// StatusId is copied into StateId.
        /// </summary>
        public static Response ConstructCategory(CategoryInfo data)
        {
            return new Response
            {
                Hierarchy = data.Hierarchy.Replace(".", " > "),
                Id = data.Id,
                ImageIndex = data.ImageIndex,
                Name = data.Name,
                ParentId = data.ParentId,
                ServiceId = data.ServiceId,
                StateId = data.StatusId
            };
        }

        public class Handler : IRequestHandler<Request, Response>
        {
            public Response Handle(Request message)
            {
                return ConstructCategory(Factory.Resolve<Renlaza.ASDK.Interfaces.ICategory>().GetObject(message.Id));
            }
        }

        [DataContract]
        public class Request : IRequest<Response>
        {
            /// <summary>
            /// Serialized under the lowercase name id.
            /// </summary>
            [DataMember(Name = "id")]
            public int Id { get; set; }
        }

        [DataContract]
        public class Response : Entity.CategoryData
        {
        }
    }
}

namespace Renlaza.Application.Services.Item
{
    using Renlaza.ASMS.Business;
    using Renlaza.ASMS.Entities;
    using Renlaza.ASMS.Interfaces;
    using Renlaza.Common.Entities;
    using Renlaza.Common.Util;
    using MediatR;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.Serialization;

    /// <summary>
    /// Lista las categorías por tipo de ítem
    /// </summary>
    public static class GetCategoryByItemTypeCommand
    {
        /// <summary>
        /// Maneja el request y <c>return</c> la respuesta
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Maneja la solicitud y <c>return</c> la respuesta
            /// </summary>
            /// <param name="message">Request</param>
            /// <returns>Retorna la respuesta de la operación -> categorías</returns>
            public Response Handle(Request message)
            {
                Response _result = new Response();
                IModel model = Factory.Resolve<IModel>();

                List<ModelInfo> list = null;

                // Every model of the item type is returned, with no filtering or paging. Each
                // model maps to one category entry.
                list = model.ListbyType(message.ItemType);
                _result.Data = list.Select(x => new Category
                {
                    Description = x.Description,
                    Id = x.Id,
                    Name = x.Name
                }).ToList();

                // Count equals Data.Count because every model is projected.
                _result.Count = list.Count;

                return _result;
            }
        }

        /// <summary>
        /// Request para el modelo -> contrato del servicio
        /// </summary>
        [DataContract]
        public class Request : IRequest<Response>
        {
            /// <summary>
            /// Tipo de item -> Case, ServiceRequest
            /// </summary>
            [DataMember]
            [Enumeration]
            public RenlazaType ItemType { get; set; }
        }

        /// <summary>
        /// Response devuelve la lista de categorías
        /// </summary>
        [DataContract]
        public class Response : ListDataInfo<Category>
        {
        }

        /// <summary>
        /// Información de la lista de categorías
        /// </summary>
        [DataContract]
        public class Category
        {
            /// <summary>
            /// Obtiene o establece el identificador de la categoría
            /// </summary>
            [DataMember(Name = "id")]
            public int? Id { get; set; }

            /// <summary>
            /// Obtiene o establece la descripción de la categoría
            /// </summary>
            [DataMember(Name = "description")]
            public string Description { get; set; }

            /// <summary>
            /// Obtiene o establece el nombre de la categoría
            /// </summary>
            [DataMember(Name = "name")]
            public string Name { get; set; }
        }
    }
}

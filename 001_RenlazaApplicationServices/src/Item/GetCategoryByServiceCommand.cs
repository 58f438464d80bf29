using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Renlaza.Application.Services.Entities;
using Renlaza.ASDK.Entities;
using Renlaza.ASDK.Interfaces;
using Renlaza.ASMS.Business;
using Renlaza.ASMS.Entities;
using Renlaza.Common.Entities;
using Renlaza.Common.Util;
using MediatR;
using CategoryInfo = Renlaza.Application.Services.Entities.CategoryInfo;

namespace Renlaza.Application.Services.Item
{
    /// <summary>
    ///     Clase que contiene la definición de el command para obtener las categorías de un servicio.
    /// </summary>
    public static class GetCategoryByServiceCommand
    {
        #region Private Methods

        /// <summary>
        /// Constructor de la entidad de respuesta de las categorias.
        /// </summary>
        /// <param name="listCategory">Lista de categorias origen</param>
        /// <param name="message">Objeto con los parametros de la operacion de obtencion de categorias.</param>
        /// <returns>Lista de categorias con el conteo de sus hijos</returns>
        internal static List<CategoryInfo> ConstructList(
            List<ASDK.Entities.CategoryInfo> listCategory,
            GetCategoryByServiceCommand.Request message)
        {
            // Turns categories into response entries and adds the number of direct children of
            // each one.
            ICategory categoryManager = Factory.Resolve<ICategory>();
            List<CategoryInfo> listAux = new List<CategoryInfo>();
            var countChild = 0;
            foreach (ASDK.Entities.CategoryInfo item in listCategory)
            {
                // The full category list for the service is loaded again for every item, so with n
                // categories this makes n+1 list calls in total. Counting only direct children: a
                // root with two subcategories, each with three children, gets 2.
                countChild = categoryManager.ListbyServiceandRegistry(message.ServiceId, message.ItemType)
                    .Where(x => x.ParentId.Equals(item.Id)).ToList().Count;
                listAux.Add(
                    new CategoryInfo
                    {
                        ChildrenCount = countChild,
                        HasChild = countChild > 0,
                        Hierarchy = item.Hierarchy,
                        Hint = item.Hierarchy,
                        Id = item.Id,
                        ImageIndex = item.ImageIndex,
                        Name = item.Name,
                        ParentId = item.ParentId,
                    });
            }
            return listAux;
        }

        #endregion

        /// <summary>
        ///     Clase que represente la acción de obtener las categorías de un servicio
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            ///     Método encargado de llamar al servicio para obtener las categorías.
            /// </summary>
            /// <param name="message">Datos de la consulta de categorías</param>
            /// <returns>Devuelve la respuesta del servicio</returns>
            public Response Handle(Request message)
            {
                Response resultResponse = new Response();
                ICategory manager = Factory.Resolve<ICategory>();

                List<ASDK.Entities.CategoryInfo> result = new List<ASDK.Entities.CategoryInfo>();

                // An unknown DataType leaves result empty, so the response is an empty list with
                // Count 0.
                switch (message.DataType)
                {
                    case Utils.Generic.DataTreeType.All:
                        result = manager.ListbyServiceandRegistry(message.ServiceId, message.ItemType);
                        break;

                    case Utils.Generic.DataTreeType.Child:
                        // A null ParentId matches categories whose ParentId is null, because
                        // Equals on nullable values treats two nulls as equal; in that case this
                        // returns the same roots as Parent.
                        result = manager.ListbyServiceandRegistry(message.ServiceId, message.ItemType)
                            .Where(x => x.ParentId.Equals(message.ParentId)).ToList();
                        break;

                    case Utils.Generic.DataTreeType.Parent:
                        result = manager.ListbyServiceandRegistry(message.ServiceId, message.ItemType)
                            .Where(x => !x.ParentId.HasValue).ToList();
                        break;
                }

                resultResponse.Data = ConstructList(result, message);
                // Count is the number of categories returned at this level, not the number of
                // descendants.
                resultResponse.Count = result.Count;
                return resultResponse;
            }
        }

        #region Request - Response

        /// <summary>
        ///     Clase que encapsula los datos de la entrada para el servicio de categorías por servicio
        /// </summary>
        [DataContract]
        public class Request : IRequest<Response>
        {
            /// <summary>
            ///     Tipo de consulta del árbol
            /// </summary>
            [DataMember]
            public Utils.Generic.DataTreeType DataType { get; set; }

            /// <summary>
            ///     Obtiene o establece el tipo de la entidad principal del catalogo.
            /// </summary>
            [DataMember]
            [Enumeration]
            [Required]
            public RenlazaType ItemType { get; set; }

            /// <summary>
            ///     Obtiene o establece el identificador de la categoría padre.
            /// </summary>
            [DataMember]
            public int? ParentId { get; set; }

            /// <summary>
            /// Without DataMember on a DataContract class, ServiceId is not serialized by the data
            /// contract serializer and stays 0 unless it is set some other way.
            /// </summary>
            public int ServiceId { get; set; }
        }

        /// <summary>
        ///     Clase que contiene la respuesta con las categorías del servicio.
        /// </summary>
        public class Response : ListDataInfo<CategoryInfo>
        {
        }

        #endregion
    }
}
